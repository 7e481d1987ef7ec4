/*
 * Defines a view rule item that adds one EntityViewPropertyType value, Property, to the name,
 * target and value carried by the base item. The value is kept in view state, reads as None until
 * it is set, and is appended to the base config options under the key property. XType reports
 * entityviewruleitem.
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
    public class EntityViewRuleItem : ViewRuleItem
    {
        #region Properties

        [Description("")]
        [Category("0. About")]
        public override string XType
        {
            get
            {
                return "entityviewruleitem";
            }
        }

        /// <summary>
        /// 属性
        /// </summary>
        [Category("1.GridViewRuleItem")]
        [Description("")]
        [ConfigOption]
        [MetaAttribute]
        [DefaultValue(EntityViewPropertyType.None), NotifyParentPropertyAttribute(true)]
        public virtual EntityViewPropertyType Property
        {
            get
            {
                // If value is not present, return default
                if (ViewState["Property"] == null)
                {
                    return EntityViewPropertyType.None;
                }
                else
                {
                    // Reached only after a value has been assigned; the cast unboxes the enum that
                    // the setter stored.
                    return (EntityViewPropertyType)ViewState["Property"];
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
                // ToLower mode writes the enum name in lower case. The None default passed here
                // matches the getter's fallback for an unset key.
                configOptions.Add("property", new ConfigOption("property", new SerializationOptions(JsonMode.ToLower), EntityViewPropertyType.None, Property));
                return configOptions;
            }
        }
        #endregion
    }
}
