/*
 * Defines a view rule item that adds one enum-valued Property to the name, target and value
 * carried by the base item. The enum is kept in view state, falls back to None when it is unset,
 * and is appended to the base item's config options under the key property. XType reports
 * entityviewfieldruleitem.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Ext.Net;
using Newtonsoft.Json;
using System.Xml.Serialization;

using VALRELIO.Runtime.Metadata;

namespace VALRELIO.Runtime.WebControls
{
    [MetaAttribute]
    [Description("")]
    public class EntityViewFieldRuleItem : ViewRuleItem
    {
        #region Properties

        [Description("")]
        [Category("0. About")]
        public override string XType
        {
            get
            {
                return "entityviewfieldruleitem";
            }
        }

        /// <summary>
        /// 属性
        /// </summary>
        [Category("1.GridViewRuleItem")]
        [Description("")]
        [ConfigOption]
        [MetaAttribute]
        [DefaultValue(EntityViewFieldPropertyType.None), NotifyParentPropertyAttribute(true)]
        public virtual EntityViewFieldPropertyType Property
        {
            get
            {
                // If value is not present, return default
                if (ViewState["Property"] == null)
                {
                    return EntityViewFieldPropertyType.None;
                }
                else
                {
                    // Unboxes the enum that the setter stored boxed in view state under the same
                    // key.
                    return (EntityViewFieldPropertyType)ViewState["Property"];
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
                // ToLower mode writes the enum name in lower case. None is passed as the default,
                // which is also what the getter returns when the key is unset.
                configOptions.Add("property", new ConfigOption("property", new SerializationOptions(JsonMode.ToLower), EntityViewFieldPropertyType.None, Property));
                return configOptions;
            }
        }
        #endregion
    }
}
