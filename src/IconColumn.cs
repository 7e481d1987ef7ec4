/*
 * Defines a grid column that shows icons, and sends its alignment, display type and icon list to
 * the client as extra config options. The icon list lives in view state and is created on first
 * read. Every read also hands that same list to the column's first editor when that editor is an
 * IconCombo. The ConfigOptions getter, the IIcon.Icons getter and direct reads therefore all keep
 * the cell icons and the editor icons in step.
 */
namespace VALRELIO.Runtime.WebControls
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Web.UI;
    using Ext.Net;

    [Description("")]
    public class IconColumn : ValrelioColumn, IIcon
    {
        #region Standard Props
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // Builds on the inherited options and adds three. Each ConfigOption gets a default
                // that matches its getter's fallback (Right, Image, null), so an unset property
                // equals its default.
                ConfigOptionsCollection props = base.ConfigOptions;
                props.Add("align", new ConfigOption("align", new SerializationOptions("align"), Ext.Net.Alignment.Right, this.Align));

                props.Add("displayType", new ConfigOption("displayType", new SerializationOptions("displayType"), DisplayType.Image, this.DisplayType));
                // Raw JSON, like the combo, so the client gets the icon list as an array of icon
                // configs.
                props.Add("displayIcons", new ConfigOption("displayIcons", new SerializationOptions("displayIcons", JsonMode.Raw), null, this.DisplayIcons));
                return props;
            }
        }

        #endregion

        #region Icon
        /// <summary>
        /// Gathers the Icon value of each DisplayIcon in order. For example, three entries give a
        /// list of three icons, with duplicates kept; an empty list gives an empty result, not
        /// null.
        /// </summary>
        List<Icon> IIcon.Icons
        {
            get
            {
                List<Icon> icons = new List<Icon>();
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

        [DefaultValue("")]
        [Description("")]
        [ConfigOption("xtype")]
        public override string XType
        {
            get
            {
                return "iconcolumn";
            }
        }


        /// <summary>
        /// Alignment
        /// </summary>
        [Description(""), Category("1. IconColumn"), DefaultValue(Ext.Net.Alignment.Right), NotifyParentProperty(true), Meta, ConfigOption]
        public virtual Ext.Net.Alignment Align
        {
            get
            {
                // With nothing stored, the getter falls back to Right, the same value as the
                // DefaultValue attribute.
                if (this.ViewState["Align"] != null)
                {
                    return (Ext.Net.Alignment)this.ViewState["Align"];
                }
                return Ext.Net.Alignment.Right;
            }
            set
            {
                this.ViewState["Align"] = value;
            }
        }

        /// <summary>
        /// DisplayType
        /// </summary>
        [Description(""), Category("1. IconColumn"), DefaultValue(DisplayType.Image), NotifyParentProperty(true), Meta, ConfigOption]
        public virtual DisplayType DisplayType
        {
            get
            {
                // A missing value reads as Image, matching the default given to the displayType
                // option.
                if (this.ViewState["DisplayType"] == null)
                {
                    return DisplayType.Image;
                }
                return (DisplayType)this.ViewState["DisplayType"];
            }
            set
            {
                this.ViewState["DisplayType"] = value;
            }
        }

        /// <summary>
        /// DisplayIcons
        /// </summary>
        [Category("IconColumn")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("")]
        [ConfigOption]
        [Meta, DefaultValue((string)null)]
        public virtual DisplayIcons DisplayIcons
        {
            get
            {
                // Each read also pushes the icons into the first editor when it is an IconCombo.
                DisplayIcons icons = (DisplayIcons)(this.ViewState["DisplayIcons"] ?? (this.ViewState["DisplayIcons"] = new DisplayIcons()));
                // The count check keeps an empty editor list from being indexed. The editor
                // receives the very same instance, so icons added through either the column or the
                // editor show up in both.
                if (this.Editor.Count > 0 && this.Editor[0] is IconCombo)
                {
                    (this.Editor[0] as IconCombo).DisplayIcons = icons;
                }
                return icons;
            }
            set
            {
                // A null assigned here does not stick: the next read finds no value and stores a
                // fresh empty list.
                this.ViewState["DisplayIcons"] = value;
            }
        }
        #endregion
    }


}
