/*
 * Customises the Ext.Net paging toolbar with its own client type names, a page size that falls
 * back to 25, a maximum page size, a data source name and its own listener set. Each value lives
 * in ViewState or in a field created on first read. ConfigOptions adds them to the base entries
 * with defaults equal to the getters' fallbacks, so unset properties match their defaults.
 */
using System;
using Ext.Net;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Web.UI;

namespace VALRELIO.Runtime.WebControls
{
	[ToolboxBitmap(typeof(PagingToolbar), "Build.Resources.ToolboxIcons.PagingToolbar.bmp")]
    [ToolboxData("<{0}:PagingToolbar runat=\"server\"></{0}:PagingToolbar>")]
    [Description(" ")]
    [Meta]
    public class PagingToolbar : Ext.Net.PagingToolbar
    {
        [Description("")]
        public PagingToolbar() : base(){}

        [Category("0. About")]
        [Description("")]
        public override string XType
        {
            get { return "gtppaging"; }
        }

        [Category("0. About")]
        [Description("")]
        public override string InstanceOf
        {
            get { return "Ext.ux.toolbar.ValrelioPagingToolbar"; }
        }

        /// <summary>
        /// Stays null until Listeners is first read.
        /// </summary>
        private PagingToolbarListeners listeners = null;

        [Category("7. PagingToolbar")]
        [DefaultValue(25)]
        [NotifyParentProperty(true)]
        [DirectEventUpdate(MethodName = "SetPageSize")]
        [Description("The number of records to display per page (defaults to 20).")]
        [ConfigOption]
        [Meta]
        public override int PageSize
        {
            get
            {
                // With no stored value the page size reads as 25, matching the DefaultValue
                // attribute and the pageSize default in ConfigOptions. A stored value, even 0, is
                // returned as it is.
                if (ViewState["PageSize"] == null)
                {
                    return 25;
                }
                else
                {
                    return (int)ViewState["PageSize"];
                }
            }
            set
            {
                ViewState["PageSize"] = value;
            }
        }

        [Category("7. PagingToolbar")]
        [DefaultValue(0)]
        [NotifyParentProperty(true)]
        [Description("The max number of records to display per page (defaults to 0).")]
        [ConfigOption]
        [Meta]
        public virtual int MaxPageSize
        {
            get
            {
                // 0 is both the fallback and the maxPageSize default in ConfigOptions, so an unset
                // maximum matches its default.
                if (ViewState["MaxPageSize"] == null)
                {
                    return 0;
                }
                else
                {
                    return (int)ViewState["MaxPageSize"];
                }
            }
            set
            {
                ViewState["MaxPageSize"] = value;
            }
        }

        [Category("7. PagingToolbar")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Description(" ")]
        [ConfigOption]
        [Meta]
        public virtual String DataSource
        {
            get { return (ViewState["DataSource"] as String) ?? ""; }
            set { ViewState["DataSource"] = value; }
        }

        [Category("2. Observable")]
        [NotifyParentProperty(true)]
        [Description("Client-side JavaScript Event Handlers")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [ConfigOption("listeners", JsonMode.Object)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [ViewStateMember]
        [Meta]
        public PagingToolbarListeners Listeners
        {
            get
            {
                // Created on first access; later reads, including the one in ConfigOptions, get
                // the same instance.
                if (this.listeners == null)
                {
                    this.listeners = new PagingToolbarListeners(); 
                }

                return this.listeners;
            }
        }

        [Browsable(false)]
        [Newtonsoft.Json.JsonIgnore()]
        [System.Xml.Serialization.XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection list = base.ConfigOptions;

                // DisplayInfo comes from the base toolbar; its entry uses false as the value it is
                // compared with.
                list.Add("displayInfo", new ConfigOption("displayInfo", null, false, this.DisplayInfo));
                // This 25 must stay equal to the PageSize getter's fallback, or an unset page size
                // would no longer match its default.
                list.Add("pageSize", new ConfigOption("pageSize", null, 25, this.PageSize));
                list.Add("dataSource", new ConfigOption("dataSource", new SerializationOptions("dataSource"), "", this.DataSource));
                // Reading Listeners here creates the set if needed, and JsonMode.Object writes it
                // as a nested object under listeners.
                list.Add("listeners", new ConfigOption("listeners", new SerializationOptions("listeners", JsonMode.Object), null, this.Listeners));
                list.Add("maxPageSize", new ConfigOption("maxPageSize", null, 0, this.MaxPageSize));

                return list;
            }
        }


	}
}
