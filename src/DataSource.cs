/*
 * Describes one data source, whose name, alias, type and auto-load flag are kept in view state and
 * whose fields, child items and client-side event handlers are kept in collections built on
 * demand. The ConfigOptions getter adds all of these to the inherited options under camel-case
 * keys. Items is a DataSourceCollection whose Parent is this source, so sources can form a tree.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

using VALRELIO.Runtime.WebControls;

namespace VALRELIO.Runtime.WebControls
{
    [Meta]
	[Description("")]
    public class DataSource : StateManagedItem
    {   
        /// <summary>
        /// These backing fields stay null until their property is first read, and only the fields
        /// and items collections get this instance as Parent.
        /// </summary>
        private DataFieldCollection fields;
        private DataSourceCollection items;
        private DataSourceListeners listeners;
        [Category("2. Observable")]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [ViewStateMember]		
		[Description("Client-side JavaScript Event Handlers")]
		public virtual DataSourceListeners Listeners
		{
		    get
		    {
		        // The collection is created on first read and reused afterwards, so handlers added
		        // through this property stay on this instance.
		        if (this.listeners == null)
		        {
		            this.listeners = new DataSourceListeners();
		        }
		
		        return this.listeners;
		    }
		}
		
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Xml.Serialization.XmlIgnore()]
        [Newtonsoft.Json.JsonIgnore()]
	    public override ConfigOptionsCollection ConfigOptions
        {
            // Reading this getter touches Fields, Items and Listeners, so it creates all three
            // collections even when none was set before.
            get
            {
                /*DataSource Property*/
                ConfigOptionsCollection config = base.ConfigOptions;              
                // The third argument of each option equals the property's DefaultValue: an empty
                // string for the text settings and false for autoLoad.
                config.Add("name", new ConfigOption("name", new SerializationOptions("name"), "", this.Name));
                config.Add("alias", new ConfigOption("alias", new SerializationOptions("alias"), "", this.Alias));
                config.Add("type", new ConfigOption("type", new SerializationOptions("type"), "", this.Type));
                config.Add("autoLoad", new ConfigOption("autoLoad", new SerializationOptions("autoLoad"), false, this.AutoLoad));
                /*DataField Property*/
                config.Add("fields", new ConfigOption("fields", new SerializationOptions("fields", JsonMode.Raw), null, this.Fields));
                // Fields and items use Raw mode, matching their ConfigOption attributes, while
                // listeners use Object mode.
                config.Add("items", new ConfigOption("items", new SerializationOptions("items", JsonMode.Raw), null, this.Items));
                config.Add("listeners", new ConfigOption("listeners", new SerializationOptions("listeners", JsonMode.Object), null, this.Listeners));
                return config;
            }
        }
        
        [ConfigOption]
		[DefaultValue("")]
		[Description(" ")]
		[Category("DataSource")]
		[NotifyParentProperty(true)]
        public virtual string Name
		{
			get
			{
				// A missing or null entry reads back as an empty string, so Name, Alias and Type
				// never return null.
				return (string)ViewState["Name"] ?? "";
			}
			set
			{
				ViewState["Name"] = value;
			}
		}
		
		[DefaultValue("")]
        [ConfigOption]
		[Description(" ")]
		[Category("DataField")]
		[NotifyParentProperty(true)]
        public virtual string Alias
		{
			get
			{
				return (string)ViewState["Alias"] ?? "";
			}
			set
			{
				ViewState["Alias"] = value;
			}
		}

		[ConfigOption]
		[Description(" ")]
		[Category("DataSource")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
        public virtual string Type
		{
			get
			{
				return (string)ViewState["Type"] ?? "";
			}
			set
			{
				ViewState["Type"] = value;
			}
		}

        [ConfigOption]
        [Description(" ")]
        [Category("DataSource")]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        public virtual bool AutoLoad
        {
            get
            {
                object value = ViewState["AutoLoad"];
                // An unset entry gives false, and a stored value is unboxed straight to bool.
                return (value == null ? false : (bool)value);
            }
            set
            {
                ViewState["AutoLoad"] = value;
            }
        }
        #region DataField 

        [Meta]
		[ConfigOption("fields", JsonMode.Raw)]
		[Category("DataSource")]		
		[PersistenceMode(PersistenceMode.InnerProperty)]		
		[Description("")]
		public virtual DataFieldCollection Fields
		{
			get
			{
				if (this.fields == null)
				{
					this.fields = new DataFieldCollection();
					// Setting Parent before the first return ties the field collection to this
					// source from its first use.
					this.fields.Parent = this;
				}

				return this.fields;
			}
		}
        #endregion DataField

        #region DataSource        
        [Meta]
        [ConfigOption("items", JsonMode.Raw)]
		[Category("DataSource")]
		[PersistenceMode(PersistenceMode.InnerProperty)]		
		[Description("")]
		public virtual DataSourceCollection Items
		{
			get
			{
				if (this.items == null)
				{
					this.items = new DataSourceCollection();
					// Same pattern as Fields: the collection is created once, parented to this
					// source and returned on every later read.
					this.items.Parent = this;
				}
		
				return this.items;
			}
		}
		
        #endregion DataSource
    }
}
