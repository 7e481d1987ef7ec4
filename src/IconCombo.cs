/*
 * Extends the project's ComboBox into an icon picker whose client class is Ext.ux.form.IconCombo.
 * It adds an enum type name and a list of display icons to the client config, sends the icons as
 * raw JSON, and exposes them through IIcon. When no items are declared, the item store is filled
 * from the resource manager's GenEnumDataPlaceHolder result for this control instead of from the
 * items.
 */
namespace VALRELIO.Runtime.WebControls
{
    #region Using Directives
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Web.UI;
    using Newtonsoft.Json;
    using Ext.Net;

    using Icon = Ext.Net.Icon;

    #endregion

    [Meta]
    [Description(" ")]
    [ToolboxBitmap(typeof(IconCombo), "Build.Resources.ToolboxIcons.ComboBox.bmp")]
    [Designer(typeof(EmptyDesigner))]
    [ToolboxData("<{0}:IconCombo runat=\"server\"></{0}:IconCombo>")]
    [ParseChildren(true), PersistChildren(false), SupportsEventValidation]
    [ControlValueProperty("Text"), ValidationProperty("Text"), DefaultProperty("Text")]
    public class IconCombo : ComboBox, IEnumField, IIcon{

        #region Standard Props
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), System.Xml.Serialization.XmlIgnore, JsonIgnore, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // Each option added here uses its getter's fallback as its default. Editable false
                // matches the inherited ComboBox default, enumType uses the empty string and
                // displayIcons uses null. The editable option is added with no serialization
                // options of its own.
                ConfigOptionsCollection props = base.ConfigOptions;
                props.Add("editable", new ConfigOption("editable", null, false, this.Editable));
                props.Add("enumType", new ConfigOption("enumType", new SerializationOptions("enumType"), "", this.EnumType));
                props.Add("displayIcons", new ConfigOption("displayIcons", new SerializationOptions("displayIcons", JsonMode.Raw), null, this.DisplayIcons));
                return props;
            }
        }
        #endregion

        #region Icon

        List<Icon> IIcon.Icons {
            get {
                // Collects one Icon per DisplayIcon in list order, so two entries with the same
                // icon yield that icon twice; no entries give an empty list.
                List<Icon> icons=new List<Icon>();
                if (this.DisplayIcons != null)
                {
                    foreach (DisplayIcon icon in this.DisplayIcons)
                {
                    icons.Add(icon.Icon);
                }
                }
                return icons;
            }
        }

        #endregion

        #region Configuration Properties

        [Description("")]
        public IconCombo(){ }

        /// <summary>
        /// Hides the inherited member with a get-only property that returns the base value
        /// unchanged, so it cannot be set through this type.
        /// </summary>
        public new string ClientInitID
        {
            get
            {
                return base.ClientInitID;
            }
        }

        /// <summary>
        /// The registered xtype to allow creation of Ext.Net classes by their xtype name.
        /// </summary>
        [Description("")]
        [Category("0. About")]
        public override string XType
        {
            get
            {
                return "iconcombo";
            }
        }

        /// <summary>
        /// The Ext JS class name represented by the Component
        /// </summary>
        [Description("")]
        [Category("0. About")]
        public override string InstanceOf
        {
            get
            {
                return "Ext.ux.form.IconCombo";

            }
        }

        [Description("")]
        protected override string ItemsToStore
        {
            get
            {
                // For example, a combo with no Items asks the resource manager, cast to
                // ResourceManager, for a placeholder. A combo with one or more declared items
                // falls through to the base serialization of those items.
                return this.Items.Count == 0 ? (this.ResourceManager as ResourceManager).GenEnumDataPlaceHolder(this) : base.ItemsToStore;
            }
        }


        #endregion

        #region IconCombo Specific
        [Meta]
        [DefaultValue(""), Category("6. IconCombo"), NotifyParentProperty(true), Description(" "), ConfigOption]
        public virtual string EnumType
        {
            get
            {
                string text = this.ViewState["EnumType"] as string;
                // A missing or non-string value reads as the empty string, matching the default
                // given to the enumType option.
                return text == null ? "" : text;
            }
            set
            {
                this.ViewState["EnumType"] = value;
            }
        }

        /// <summary>
        /// DisplayIcons
        /// </summary>
        [Category("IconCombo")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("")]
        [ConfigOption]
        [Meta]
        public virtual DisplayIcons DisplayIcons
        {
            get
            {
                // Created on first read, so markup can add the icons. The list comes from markup, so
                // it is not kept in the saved state.
                if (this.ViewState["DisplayIcons"] != null)
                {
                    return this.ViewState["DisplayIcons"] as DisplayIcons;
                }
                this.ViewState["DisplayIcons"] = new DisplayIcons();
                this.ViewState.SetItemDirty("DisplayIcons", false);
                return this.ViewState["DisplayIcons"] as DisplayIcons;
            }
            set
            {
                this.ViewState["DisplayIcons"] = value;
                // The setter clears the flag too, so a list assigned from code is also left out of
                // saved state and has to be assigned again on every request.
                this.ViewState.SetItemDirty("DisplayIcons", false);
            }
        }

        #endregion
    }

}
