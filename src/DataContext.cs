/*
 * Defines DataContext, a component holding a tree of DataSource entries. Before rendering, it
 * registers each entry's type with the page's resource manager under a dotted path name. The
 * constructor hooks PreRender. Its handler walks the Items collection and recurses into every
 * DataSource's own Items, so names are built from parent to child. Items is created lazily and
 * serialized under the items key as an object, and the resource list gains one extra resource,
 * XControl.ExtNetDataItem.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Newtonsoft.Json;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    [ToolboxItem(true)]
    [ToolboxData("<{0}:DataContext runat=\"server\"><Items><{0}:DataSource runat=\"server\"><Fields><{0}:DataField runat=\"server\"></{0}:DataField></Fields></{0}:DataSource></Items></{0}:DataContext>")]
    [System.Drawing.ToolboxBitmap(typeof(DataContext), "Build.Resources.ToolboxIcons.DataContext.bmp")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [Designer(typeof(EmptyDesigner))]
    [Meta]
    public class DataContext : ValrelioComponent
    {
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlIgnore]
        [JsonIgnore]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                var configOptions = base.ConfigOptions;

                configOptions.Add("items", new ConfigOption("items", new SerializationOptions("items", JsonMode.Object), null, this.Items));

                return configOptions;
            }
        }
        
        
        [Description("")]
        protected override List<ResourceItem> Resources
        {
            get
            {
                var list = base.Resources;
                // Reserves room for the single entry that is appended next to the list returned by
                // the base class.
                list.Capacity += 1;
                list.Add(XControl.ExtNetDataItem);

                return list;
            }
        }
        
        #region Constructors

        [Description("")]
        public DataContext() : base()
		{ 
            // Registration waits until PreRender, which in the page lifecycle follows Load. Data
            // sources added to Items by load-time page code are therefore still registered.
            this.PreRender += new EventHandler(DataContext_PreRender);
		}

        #endregion Constructors

		#region Properties

		[Description("")]
        [Category("0. About")]
        public override string XType
        {
			get
            {
                return "dataContext";
            }
        }

        [Description("")]
        [Category("0. About")]
        public override string InstanceOf
        {
            get
            {
                return "Valrelio.net.DataContext";
            }
        }

        private DataSourceCollection items;

        [Category("8. DataContext")]
        [Description("")]
        [Meta]
        [ConfigOption("items", JsonMode.Object)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public virtual DataSourceCollection Items
        {
            get
            {
                // Created on first access, so this getter never returns null.
                if (items == null)
                {
                    items = new DataSourceCollection();
                }
                return items;
            }
        }
        
        #endregion Properties

        void DataContext_PreRender(object sender, EventArgs e)
        {
            foreach (var item in Items)
            {
                RegisterDataSourceType("", item);
            }
        }
		
		[Description("")]
		void RegisterDataSourceType(string parentName, DataSource dataSource)
		{
            // Top-level sources receive an empty parent name and use their own Name; nested
            // sources are prefixed with their parent's full name. Example: a source Orders
            // containing Lines registers Orders and then Orders.Lines, so a parent is always
            // registered before its children.
            string fullName = (string.IsNullOrEmpty(parentName)) ? dataSource.Name : parentName + "." + dataSource.Name;

            (this.ResourceManager as ResourceManager).RegisterDataSourceType(fullName, dataSource.Type);
            foreach (var item in dataSource.Items)
            {
                RegisterDataSourceType(fullName, item);
            }
		}
    }
}
