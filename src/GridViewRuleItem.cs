/*
 * Defines a view rule item aimed at a whole grid. It holds which grid setting the item concerns as
 * a GridViewPropertyType in view state and appends it under property to the base item's config
 * options. XType reports gridviewruleitem. The enum below lists the grid settings an item can
 * name, with None standing for unset.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;
using Ext.Net;
using Newtonsoft.Json;
using VALRELIO.Runtime.Metadata;

namespace VALRELIO.Runtime.WebControls
{
    [MetaAttribute]
    [Description("")]
    public class GridViewRuleItem : ViewRuleItem
    {
        #region Properties

        [Description("")]
        [Category("0. About")]
        public override string XType
        {
            get
            {
                return "gridviewruleitem";
            }
        }

        /// <summary>
        /// 属性
        /// </summary>
        [Category("1.GridViewRuleItem")]
        [Description("")]
        [ConfigOption]
        [MetaAttribute]
        [DefaultValue(GridViewPropertyType.None), NotifyParentPropertyAttribute(true)]
        public virtual GridViewPropertyType Property
        {
            get
            {
                // If value is not present, return default
                if (ViewState["Property"] == null)
                {
                    return GridViewPropertyType.None;
                }
                else
                {
                    // Unboxes the enum that the setter stored; this branch runs only once Property
                    // has been assigned.
                    return (GridViewPropertyType)ViewState["Property"];
                }
            }
            set { ViewState["Property"] = value; }
        }
        #endregion

        #region API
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
                // ToLower mode writes the enum name in lower case, so ReadOnly goes out as
                // readonly and ColumnMenuEnable as columnmenuenable. None is the default and
                // matches the getter's fallback.
                configOptions.Add("property", new ConfigOption("property", new SerializationOptions(JsonMode.ToLower), GridViewPropertyType.None, Property));
                return configOptions;
            }
        }
        #endregion
    }
    #region Enum
    public enum GridViewPropertyType
    {
        /// <summary>
        /// None comes first, so its value is zero and it equals default(GridViewPropertyType).
        /// Members are numbered in declaration order, so inserting or reordering members shifts the
        /// values of those after the change.
        /// </summary>
        None,
        Visible,
        Enable,
        Editable,
        ReadOnly,
        Selectable,
        Mergeable,
        Printable,
        IsCompleteView,
        ColumnResizable,
        ColumnDragable,
        Filterable,
        Sortable,
        ColumnMenuEnable
    }


    #endregion
}
