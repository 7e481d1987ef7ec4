/*
 * Defines a view rule item aimed at a grid column. It holds which column setting the item concerns
 * as a GridViewColumnPropertyType in view state, and appends it to the base item's config options
 * under property. XType reports gridviewcolumnruleitem. The enum below lists the column settings,
 * with None standing for unset.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;
using Ext.Net;
using Newtonsoft.Json;
using VALRELIO.Runtime.WebUI;
using VALRELIO.Runtime.Metadata;

namespace VALRELIO.Runtime.WebControls
{
    [MetaAttribute]
    [Description("")]
    public class GridViewColumnRuleItem : ViewRuleItem
    {
        #region Properties

        [Description("")]
        [Category("0. About")]
        public override string XType
        {
            get
            {
                return "gridviewcolumnruleitem";
            }
        }

        /// <summary>
        /// 属性
        /// </summary>
        [Category("1.GridViewRuleItem")]
        [Description("")]
        [ConfigOption]
        [MetaAttribute]
        [DefaultValue(GridViewColumnPropertyType.None), NotifyParentPropertyAttribute(true)]
        public virtual GridViewColumnPropertyType Property
        {
            get
            {
                // If value is not present, return default
                if (ViewState["Property"] == null)
                {
                    return GridViewColumnPropertyType.None;
                }
                else
                {
                    // Unboxes the enum that the setter stored; this branch runs only once Property
                    // has been assigned.
                    return (GridViewColumnPropertyType)ViewState["Property"];
                }
            }
            set { ViewState["Property"] = value; }
        }
        #endregion

        [JsonIgnore]
        [Browsable(false)]
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection configOptions = base.ConfigOptions;
                // ToLower mode writes the enum name in lower case, so Width goes out as width.
                // None is the default passed here and is also the getter's fallback.
                configOptions.Add("property", new ConfigOption("property", new SerializationOptions(JsonMode.ToLower), GridViewColumnPropertyType.None, Property));
                return configOptions;
            }
        }
    }


    #region Enum
    public enum GridViewColumnPropertyType
    { 
        /// <summary>
        /// None comes first, so its value is zero and it equals
        /// default(GridViewColumnPropertyType). Members take their values in declaration order, so
        /// reordering them changes each member's underlying number.
        /// </summary>
        None,
        Visible,
        Width,
        Header,
        Sorting,
        Filtering,
        Editable,
        Hideable
    }


    #endregion
}
