/*
 * Tree grid control that carries a data source, a master column and the field names for key,
 * parent key, display, code, full code, leaf, order and level, plus a selection mode. Every
 * setting lives in ViewState and reaches the browser through the ConfigOptions override, which
 * adds to the base grid options. Before client init, OnBeforeClientInit rejects a store defined
 * twice and lets CheckColumns and GetColumnPlugins record which columns need plugins. When
 * selection memory is on without an ID field, it also borrows the store reader's ID field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Ext.Net;
using System.Xml.Serialization;
using System.ComponentModel;
using Ext.Net.Utilities;
using System.Web.UI;
using Newtonsoft.Json;
using System.ComponentModel.Design;
using System.Drawing;

namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    [ToolboxData("<{0}:TreeGridPanel runat=\"server\" Title=\"Title\" Height=\"300\"></{0}:TreeGridPanel>")]
    [ToolboxBitmap(typeof(GridPanel), "Build.Resources.ToolboxIcons.GridPanel.bmp")]
    [Designer(typeof(EmptyDesigner))]
    public class TreeGridPanel
         : GridPanelBase
    {
        /// <summary>
        /// Does no setup beyond the base constructor; each default comes from the ViewState getters
        /// below.
        /// </summary>
        public TreeGridPanel()
            : base()
        {

        }

        /// <summary>
        /// 清除Store属性的内部检查逻辑，以使在代码中可以动态为GridPanel赋Store实例。
        /// </summary>
        protected override void CheckStore()
        {
        }

        #region 声明属性
        [Description("")]
        [Category("0. About")]
        public override string XType
        {
            // Fixed client type name, so every instance reports the same value whatever its
            // settings.
            get
            {
                return "gtptreegridpanel";
            }
        }

        [Description("")]
        [Category("0. About")]
        public override string InstanceOf
        {
            // Fixed client class name, returned next to the XType above.
            get
            {
                return "Ext.ux.treegrid.ValrelioTreeGridPanel";
            }
        }

        [Category("8. TreeGridPanel")]
        [Description("")]
        [ConfigOption]
        [Meta]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string DataSource
        {
            get
            {
                // A missing key reads as an empty string, and a null assigned through the setter
                // reads back the same way. Every string property below follows this pattern, so
                // none of them returns null.
                return (string)(ViewState["DataSource"] ?? "");
            }
            set
            {
                ViewState["DataSource"] = value;
            }
        }

        [Category("8. TreeGridPanel")]
        [Description("")]
        [ConfigOption]
        [Meta]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string MasterColumnID
        {
            get
            {
                // Stored as given; nothing in this class checks that it names an existing column.
                return (string)(ViewState["MasterColumnID"] ?? "");
            }
            set
            {
                ViewState["MasterColumnID"] = value;
            }
        }

        [Category("6. TreePanel")]
        [Description(" ")]
        [ConfigOption]
        [Meta]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public virtual string KeyField
        {
            get
            {
                // The key and parent-key names are only stored here and sent to the client as
                // keyField and parentKeyField; no server-side code in this class reads them.
                return (string)(ViewState["KeyField"] ?? "");
            }
            set
            {
                ViewState["KeyField"] = value;
            }
        }

        [Category("6. TreePanel")]
        [Description(" ")]
        [ConfigOption]
        [Meta]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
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

        [Category("6. TreePanel")]
        [Description(" ")]
        [ConfigOption]
        [Meta]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public virtual string DisplayField
        {
            get
            {
                // The display, full-code, code, leaf, order and level field names use the same
                // ViewState pattern and are sent as-is through ConfigOptions.
                return (string)(ViewState["DisplayField"] ?? "");
            }
            set
            {
                ViewState["DisplayField"] = value;
            }
        }

        [Category("6. TreePanel")]
        [Description(" ")]
        [ConfigOption]
        [Meta]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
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

        [Category("6. TreePanel")]
        [Description(" ")]
        [ConfigOption]
        [Meta]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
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

        [Category("6. TreePanel")]
        [Description(" ")]
        [ConfigOption]
        [Meta]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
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

        [Category("6. TreePanel")]
        [Description(" ")]
        [ConfigOption]
        [Meta]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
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

        [Category("6. TreePanel")]
        [Description(" ")]
        [ConfigOption]
        [Meta]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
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

        [Category("6. TreeGridPanel")]
        [Description(" ")]
        [ConfigOption]
        [DefaultValue(SelectModeType.Row)]
        [NotifyParentProperty(true)]
        [Meta]
        public virtual SelectModeType SelectMode
        {
            get
            {
                // The enum is stored boxed in ViewState; when unset it falls back to Row, which
                // matches the DefaultValue attribute.
                return (SelectModeType)(ViewState["SelectMode"] ?? SelectModeType.Row);
            }
            set
            {
                ViewState["SelectMode"] = value;
            }
        }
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
                // Starts from the base grid options, so everything GridPanelBase emits is kept and
                // the entries below are added to it.
                ConfigOptionsCollection configOptions = base.ConfigOptions;
                // Each entry pairs a client-side name, an empty-string default and the current
                // property value.
                configOptions.Add("dataSource", new ConfigOption("dataSource", new SerializationOptions("dataSource"), "", this.DataSource));
                configOptions.Add("masterColumnID", new ConfigOption("masterColumnID", new SerializationOptions("masterColumnID"), "", this.MasterColumnID));
                configOptions.Add("keyField", new ConfigOption("keyField", new SerializationOptions("keyField"), "", this.KeyField));
                configOptions.Add("parentKeyField", new ConfigOption("parentKeyField", new SerializationOptions("parentKeyField"), "", this.ParentKeyField));
                configOptions.Add("displayField", new ConfigOption("displayField", new SerializationOptions("displayField"), "", this.DisplayField));
                configOptions.Add("fullCodeField", new ConfigOption("fullCodeField", new SerializationOptions("fullCodeField"), "", this.FullCodeField));
                configOptions.Add("codeField", new ConfigOption("codeField", new SerializationOptions("codeField"), "", this.CodeField));
                configOptions.Add("leafField", new ConfigOption("leafField", new SerializationOptions("leafField"), "", this.LeafField));
                configOptions.Add("orderField", new ConfigOption("orderField", new SerializationOptions("orderField"), "", this.OrderField));
                configOptions.Add("levelField", new ConfigOption("levelField", new SerializationOptions("levelField"), "", this.LevelField));
                configOptions.Add("selectMode", new ConfigOption("selectMode", new SerializationOptions("selectMode"), "row", this.SelectMode));
                // Listeners are serialized as an object; reading the property here creates the
                // collection if it is still null.
                configOptions.Add("listeners", new ConfigOption("listeners", new SerializationOptions("listeners", JsonMode.Object), null, this.Listeners));

                return configOptions;
            }
        }

        #endregion

        #region Listeners

        [Description("Client-side Javascript Event handlers")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Meta]
        [ConfigOption("listeners", JsonMode.Object)]
        [Category("2. Observable")]
        [ViewStateMember]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public TreeGridPanelListeners Listeners
        {
            get
            {
                // Created on first access, so the getter never returns null and callers can add
                // handlers straight away.
                if (this.listeners == null)
                {
                    this.listeners = new TreeGridPanelListeners();
                }

                return this.listeners;
            }
        }

        /// <summary>
        /// Backing field filled by the Listeners getter; it stays null until something reads that
        /// property.
        /// </summary>
        private TreeGridPanelListeners listeners; 
        #endregion

        #region 处理事件

        /// <summary>
        /// 添加处理列的相关代码
        /// </summary>
        /// <param name="sender"></param>
        [Description("")]
        protected override void OnBeforeClientInit(Observable sender)
        {
            // Base initialization runs first; the checks and the custom config added below come
            // after it.
            base.OnBeforeClientInit(sender);

            // A store may come from StoreID or from the inner Store element, but not both. Having
            // both throws an exception that names this control's ID.
            if (StringUtils.IsNotEmpty(this.StoreID) && this.Store.Primary != null)
            {
                throw new Exception(string.Format("Please do not set both the StoreID property on {0} and <Store> inner property at the same time.", this.ID));
            }

            // Runs before the selection-memory step, so the column plugin config is added whether
            // or not selection memory is on.
            CheckColumns();

            // Applies only when selection memory is on and MemoryIDField is still empty, so a
            // value set explicitly is never overwritten.
            if (this.SelectionMemoryProxy && StringUtils.IsEmpty(this.MemoryIDField))
            {
                // Skipped when no store is defined either way, which leaves MemoryIDField empty.
                if (this.Store.Primary != null || StringUtils.IsNotEmpty(this.StoreID))
                {
                    // The inner store is preferred; otherwise the control named by StoreID is
                    // looked up. A control that is not a Store gives null, which skips the rest.
                    Store store = (this.Store.Primary as Store) ?? ControlUtils.FindControl(this, this.StoreID) as Store;

                    // Checks that the reader collection is not empty before Reader.Reader is read
                    // below.
                    if (store != null && store.Reader.Count > 0)
                    {
                        string idField = store.Reader.Reader.IDField;
                        // An empty ID field on the reader leaves MemoryIDField empty.
                        if (StringUtils.IsNotEmpty(idField))
                        {
                            this.MemoryIDField = idField;
                        }
                    }
                }
            }
        }

        private void CheckColumns()
        {
            // The list always starts with an opening bracket and ends with a closing one.
            string columnPlugins = GetColumnPlugins();

            // Length 2 means the list is just [], with no index in it, so no config is added. The
            // Raw mode passes the text through unquoted, so the client gets an array literal
            // rather than a string.
            if (columnPlugins.Length > 2)
            {
                CustomConfig.Add(new ConfigItem("columnPlugins", columnPlugins, ParameterMode.Raw));
            }
        }

        private string GetColumnPlugins()
        {
            // Collects the positions of columns that need client plugins into a bracketed,
            // comma-separated list. For example, with a plain Column at 0, a CommandColumn at 1
            // and an editable CheckColumn at 2, the result is [1,2].
            StringBuilder sb = new StringBuilder("[");

            for (int i = 0; i < this.ColumnModel.Columns.Count; i++)
            {
                // All three casts are tried first. Each continue below makes sure an index is
                // appended at most once, even if a column matches several checks.
                CommandColumn commandColumn = this.ColumnModel.Columns[i] as CommandColumn;
                ImageCommandColumn imageCommandColumn = this.ColumnModel.Columns[i] as ImageCommandColumn;
                Column column = this.ColumnModel.Columns[i] as Column;

                // A Column that carries commands is skipped unless it is also an
                // ImageCommandColumn, so its index is never listed.
                if (column != null && column.Commands.Count > 0 && imageCommandColumn == null)
                {
                    continue;
                }

                if (commandColumn != null || imageCommandColumn != null)
                {
                    // Command and image command columns are listed whatever their other settings.
                    sb.Append(i + ",");
                    continue;
                }

                CheckColumn checkColumn = this.ColumnModel.Columns[i] as CheckColumn;

                // Check columns count only when Editable is true; read-only ones are left out.
                if (checkColumn != null && checkColumn.Editable)
                {
                    sb.Append(i + ",");
                    continue;
                }

                RatingColumn ratingColumn = this.ColumnModel.Columns[i] as RatingColumn;

                // Rating columns follow the same rule: only editable ones are listed.
                if (ratingColumn != null && ratingColumn.Editable)
                {
                    sb.Append(i + ",");
                    continue;
                }
            }

            // Removes the comma after the last index. If nothing was appended, the last character
            // is the opening bracket and nothing is removed.
            if (sb[sb.Length - 1] == ',')
            {
                sb.Remove(sb.Length - 1, 1);
            }

            sb.Append("]");

            return sb.ToString();
        }
        #endregion
    }
}
