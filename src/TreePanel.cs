/*
 * Tree control built on the Ext.Net tree panel. It keeps a data source, field-mapping names, an
 * icon-item field, and branch and leaf icons with their CSS classes in ViewState, and creates
 * IconItems and Listeners on first use. ConfigOptions adds all of these to the base options. The
 * icon settings go through the proxy properties, so a chosen Icon replaces the matching CSS class
 * name. The Icons override adds the branch, leaf and icon-item icons to the list the base class
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using Ext.Net;
using System.Drawing;
using System.ComponentModel;
using Ext.Net.Utilities;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Icon = Ext.Net.Icon;

namespace VALRELIO.Runtime.WebControls
{
    [Meta]
    [Description(" ")]
    [ToolboxData("<{0}:TreePanel runat=\"server\" Title=\"Title\" Height=\"300\"></{0}:TreePanel>")]
    [ToolboxBitmap(typeof(TreePanel), "Build.Resources.ToolboxIcons.TreePanel.bmp")]
    [Designer(typeof(EmptyDesigner))]
    public class TreePanel
        : Ext.Net.TreePanel
    {
        #region Ctor


        /// <summary>
        /// Does no setup beyond the base constructor; each default comes from the getters below.
        /// </summary>
        [Description("")]
        public TreePanel()
            : base()
        {

        }

        #endregion

        #region Props
        [Description("")]
        [Category("0. About")]
        public override string XType
        {
            get
            {
                // Fixed client type name, the same for every instance.
                return "gtptreepanel";
            }
        }

        [Category("0. About")]
        [Description("")]
        public override string InstanceOf
        {
            get
            {
                // Fixed client class name, returned next to the XType above.
                return "Ext.ux.tree.ValrelioTreePanel";
            }
        }

        [Meta]
        [ConfigOption]
        [Category("6. TreePanel")]
        [Description(" ")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string DataSource
        {
            get
            {
                // A missing key reads as an empty string. Every string property in this class
                // follows this pattern, so a null assigned through a setter also reads back as
                // empty.
                return (string)(ViewState["DataSource"] ?? "");
            }
            set
            {
                ViewState["DataSource"] = value;
            }
        }

        [Meta]
        [ConfigOption]
        [Category("6. TreePanel")]
        [Description(" ")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string KeyField
        {
            get
            {
                // The key and parent-key names are only stored and sent to the client as keyField
                // and parentKeyField; no server-side code in this class reads them.
                return (string)(ViewState["KeyField"] ?? "");
            }
            set
            {
                ViewState["KeyField"] = value;
            }
        }

        [Meta]
        [ConfigOption]
        [Category("6. TreePanel")]
        [Description(" ")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string ParentKeyField
        {
            get
            {
                return (string)(ViewState["ParentKeyField"] ?? "");
            }
            set
            {
                ViewState["ParentKeyField"] = value;
            }
        }

        [Meta]
        [ConfigOption]
        [Category("6. TreePanel")]
        [Description(" ")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string DisplayField
        {
            get
            {
                // The display, full-code, code, leaf, order and level names use the same ViewState
                // pattern and are sent as-is through ConfigOptions.
                return (string)(ViewState["DisplayField"] ?? "");
            }
            set
            {
                ViewState["DisplayField"] = value;
            }
        }

        [Meta]
        [ConfigOption]
        [Category("6. TreePanel")]
        [Description(" ")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string FullCodeField
        {
            get
            {
                return (string)(ViewState["FullCodeField"] ?? "");
            }
            set
            {
                ViewState["FullCodeField"] = value;
            }
        }

        [Meta]
        [ConfigOption]
        [Category("6. TreePanel")]
        [Description(" ")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string CodeField
        {
            get
            {
                return (string)(ViewState["CodeField"] ?? "");
            }
            set
            {
                ViewState["CodeField"] = value;
            }
        }

        [Meta]
        [ConfigOption]
        [Category("6. TreePanel")]
        [Description(" ")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string LeafField
        {
            get
            {
                return (string)(ViewState["LeafField"] ?? "");
            }
            set
            {
                ViewState["LeafField"] = value;
            }
        }

        [Meta]
        [ConfigOption]
        [Category("6. TreePanel")]
        [Description(" ")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string OrderField
        {
            get
            {
                return (string)(ViewState["OrderField"] ?? "");
            }
            set
            {
                ViewState["OrderField"] = value;
            }
        }

        [Meta]
        [ConfigOption]
        [Category("6. TreePanel")]
        [Description(" ")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string LevelField
        {
            get
            {
                return (string)(ViewState["LevelField"] ?? "");
            }
            set
            {
                ViewState["LevelField"] = value;
            }
        }

        [Meta]
        [ConfigOption]
        [Category("6. TreePanel")]
        [Description(" ")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string IconItemField
        {
            get
            {
                // Sent as iconItemField next to the iconItems list; nothing on the server links
                // the two.
                return (string)(ViewState["IconItemField"] ?? "");
            }
            set
            {
                ViewState["IconItemField"] = value;
            }
        }

        [Meta]
        [ConfigOption]
        [Category("6. TreePanel")]
        [Description(" ")]
        [DefaultValue("")]
        [DirectEventUpdate(MethodName = "SetIconClass")]
        public virtual Icon BranchIcon
        {
            get
            {
                // When unset this reads as Icon.None, which makes BranchIconClsProxy fall back to
                // BranchIconCls.
                return (Icon)(ViewState["BranchIcon"] ?? Icon.None);
            }
            set
            {
                ViewState["BranchIcon"] = value;                
            }
        }

        [Meta]
        [ConfigOption]
        [Category("6. TreePanel")]
        [Description(" ")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [DirectEventUpdate(MethodName = "SetIconClass")]
        public virtual string BranchIconCls
        {
            get
            {
                // Used only while BranchIcon is Icon.None, as BranchIconClsProxy shows.
                return (string)(ViewState["BranchIconCls"] ?? "");
            }
            set
            {
                ViewState["BranchIconCls"] = value;
            }
        }

        [Meta]
        [ConfigOption]
        [Category("6. TreePanel")]
        [Description(" ")]
        [DefaultValue(Icon.None)]
        [DirectEventUpdate(MethodName = "SetIconClass")]
        public virtual Icon LeafIcon
        {
            get
            {
                // When unset this reads as Icon.None, which makes LeafIconClsProxy fall back to
                // LeafIconCls.
                return (Icon)(ViewState["LeafIcon"] ?? Icon.None);
            }
            set
            {
                ViewState["LeafIcon"] = value;
            }
        }

        [Meta]
        [ConfigOption]
        [Category("6. TreePanel")]
        [Description(" ")]
        [DefaultValue(Icon.None)]
        [NotifyParentProperty(true)]
        [DirectEventUpdate(MethodName = "SetIconClass")]
        public virtual string LeafIconCls
        {
            get
            {
                // Used only while LeafIcon is Icon.None, as LeafIconClsProxy shows.
                return (string)(ViewState["LeafIconCls"] ?? "");
            }
            set
            {
                ViewState["LeafIconCls"] = value;
            }
        }

        public override List<Icon> Icons
        {
            get
            {
                // Starts from the base list, appends the branch and leaf icons as they stand, then
                // adds one entry for each icon item.
                List<Icon> list = base.Icons;
                
                list.Add(this.BranchIcon);
                list.Add(this.LeafIcon);

                // The count is read once before the loop starts, so only the items present at that
                // moment are added.
                for (int i = 0, count = this.IconItems.Count; i < count; i++)
                {
                    list.Add(this.IconItems[i].Icon);
                }

                return list;
            }
        }

        [Description("")]
        [ConfigOption("LeafIconCls")]
        [DefaultValue("")]
        protected internal virtual string LeafIconClsProxy
        {
            get
            {
                // The Icon wins over the CSS class. For example, LeafIconCls "my-leaf" with
                // LeafIcon None gives "my-leaf". With any other LeafIcon, the class name comes
                // from ResourceManager.GetIconClassName and LeafIconCls is ignored.
                string cls = this.LeafIconCls;
                if (this.LeafIcon != Icon.None)
                {
                    cls = ResourceManager.GetIconClassName(this.LeafIcon);
                }

                return cls;
            }
        }

        [Description("")]
        [ConfigOption("BranchIconCls")]
        [DefaultValue("")]
        protected internal virtual string BranchIconClsProxy
        {
            get
            {
                // Same rule for branches: a BranchIcon other than None replaces BranchIconCls with
                // the class name the resource manager gives for that icon.
                string cls = this.BranchIconCls;
                if (this.BranchIcon != Icon.None)
                {
                    cls = ResourceManager.GetIconClassName(this.BranchIcon);
                }

                return cls;
            }
        }
        #endregion



        #region ConfigOptions

        [Meta]
        [Description("")]
        [ConfigOption("iconitems", JsonMode.ToLower)]
        [Category("TreePanel")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public virtual IconItemCollection IconItems
        {
            get
            {
                // Created on first access, so callers and ConfigOptions always get a collection,
                // never null.
                if (this.iconItems == null)
                {
                    this.iconItems = new IconItemCollection();
                }

                return this.iconItems;
            }
        }

        /// <summary>
        /// Backing field filled by the IconItems getter; it stays null until that property is read.
        /// </summary>
        private IconItemCollection iconItems; 
        #endregion


        #region Listeners

        /// <summary>
        /// Client-side JavaScript Event Handlers
        /// </summary>
        [Description("Client-side JavaScript Event Handlers")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Meta]
        [ConfigOption("listeners", JsonMode.Object)]
        [Category("2. Observable")]
        [ViewStateMember]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public TreePanelListeners Listeners
        {
            get
            {
                if (this.listeners == null)
                {
                    // Created on first access, so handlers can be added without a null check.
                    this.listeners = new TreePanelListeners();
                }

                return this.listeners;
            }
        }

        /// <summary>
        /// Backing field filled by the Listeners getter.
        /// </summary>
        private TreePanelListeners listeners; 
        #endregion

        #region Hidden properties


        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlIgnore]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // Starts from the base tree panel options; the entries below are added to them.
                ConfigOptionsCollection configOptions = base.ConfigOptions;
                // The proxies are registered under proxy keys but serialized as leafIconCls and
                // branchIconCls. This way the client receives the resolved class name, not the raw
                // property.
                configOptions.Add("leafIconClsProxy", new ConfigOption("leafIconClsProxy", new SerializationOptions("leafIconCls"), "", this.LeafIconClsProxy));
                configOptions.Add("branchIconClsProxy", new ConfigOption("branchIconClsProxy", new SerializationOptions("branchIconCls"), "", this.BranchIconClsProxy));
                // The data-source and field-name entries each pass an empty-string default next to
                // the current value.
                configOptions.Add("dataSource", new ConfigOption("dataSource", new SerializationOptions("dataSource"), "", this.DataSource));
                configOptions.Add("keyField", new ConfigOption("keyField", new SerializationOptions("keyField"), "", this.KeyField));
                configOptions.Add("parentKeyField", new ConfigOption("parentKeyField", new SerializationOptions("parentKeyField"), "", this.ParentKeyField));
                configOptions.Add("displayField", new ConfigOption("displayField", new SerializationOptions("displayField"), "", this.DisplayField));
                configOptions.Add("fullCodeField", new ConfigOption("fullCodeField", new SerializationOptions("fullCodeField"), "", this.FullCodeField));
                configOptions.Add("codeField", new ConfigOption("codeField", new SerializationOptions("codeField"), "", this.CodeField));
                configOptions.Add("leafField", new ConfigOption("leafField", new SerializationOptions("leafField"), "", this.LeafField));
                configOptions.Add("orderField", new ConfigOption("orderField", new SerializationOptions("orderField"), "", this.OrderField));
                configOptions.Add("levelField", new ConfigOption("levelField", new SerializationOptions("levelField"), "", this.LevelField));
                configOptions.Add("iconItemField", new ConfigOption("iconItemField", new SerializationOptions("iconItemField"), "", this.IconItemField));
                // Icon items are serialized as iconItems using ToLower mode and a null default.
                // Reading IconItems here creates the collection if it does not exist yet.
                configOptions.Add("iconItems", new ConfigOption("iconItems", new SerializationOptions("iconItems", JsonMode.ToLower), null, this.IconItems));
                // Listeners are serialized as an object; reading the property creates the
                // collection if it is still null.
                configOptions.Add("listeners", new ConfigOption("listeners", new SerializationOptions("listeners", JsonMode.Object), null, this.Listeners));

                return configOptions;
            }
        }
        #endregion
    }
}
