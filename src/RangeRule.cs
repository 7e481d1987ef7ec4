/*
 * Base for range constraint rules over a value type T. It keeps a lower limit, an upper limit, an
 * inclusion mode for each limit and a negation flag in view state, and adds all five to the base
 * rule's client config options. Unset limits read as default(T), unset bound modes read as
 * BoundType.Include, and an unset flag reads as false. Subclasses fix T by closing the generic.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;
using Ext.Net;
using Newtonsoft.Json;
using VALRELIO.Runtime.Metadata;

namespace VALRELIO.Runtime.WebControls
{
    [MetaAttribute]
    [Description("范围规则。")]
    public abstract class RangeRule<T> : ConstraintRule
    {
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
                // Each read appends lower, upper, lowerBound, upperBound and isNegated to the base
                // collection using the current property values. The bound modes are given Include
                // and the flag false as defaults, which match their getters' fallbacks; the limits
                // are given the empty string.
                ConfigOptionsCollection rangeRuleCol = base.ConfigOptions;
                rangeRuleCol.Add("lower", new ConfigOption("lower", new SerializationOptions("lower"), "", Lower));
                rangeRuleCol.Add("upper", new ConfigOption("upper", new SerializationOptions("upper"), "", Upper));
                rangeRuleCol.Add("lowerBound", new ConfigOption("lowerBound", new SerializationOptions("lowerBound"), BoundType.Include, LowerBound));
                rangeRuleCol.Add("upperBound", new ConfigOption("upperBound", new SerializationOptions("upperBound"), BoundType.Include, UpperBound));
                rangeRuleCol.Add("isNegated", new ConfigOption("isNegated", new SerializationOptions("isNegated"), false, IsNegated));
                return rangeRuleCol;
            }
        }

        /// <summary>
        /// 客户端类名
        /// </summary>
        [Description("")]
        [Category("0.About")]
        public override string InstanceOf
        {
            get
            {
                // A constant client class name shared by every closed RangeRule<T> that does not
                // override it.
                return "Valrelio.net.rule.RangeRule";
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// 下限
        /// </summary>
        [Category("3.RangeRule")]
        [Description("下限")]
        [ConfigOption]
        [MetaAttribute]
        [NotifyParentPropertyAttribute(true)]
        [DefaultValue(BoundType.Include)]
        public virtual T Lower
        {
            get
            {
                // If value is not present, return default
                if (ViewState["Lower"] == null)
                {
                    // For a numeric T this gives 0, for DateTime its minimum value, and for a
                    // reference type null. Reading the property therefore cannot tell an unset
                    // limit from one explicitly set to that value.
                    return default(T);
                }
                else
                {
                    // Unboxes the stored value. The setter boxes a T, so the stored type and the
                    // requested type match as long as only this setter writes the key.
                    return (T)ViewState["Lower"];
                }
            }
            set { ViewState["Lower"] = value; }
        }

        /// <summary>
        /// 上限
        /// </summary>
        [Category("3.RangeRule")]
        [Description("上限")]
        [ConfigOption]
        [MetaAttribute]
        [NotifyParentPropertyAttribute(true)]
        [DefaultValue(BoundType.Include)]
        public virtual T Upper
        {
            get
            {
                // If value is not present, return default
                if (ViewState["Upper"] == null)
                {
                    return default(T);
                }
                else
                {
                    return (T)ViewState["Upper"];
                }
            }
            set { ViewState["Upper"] = value; }
        }

        /// <summary>
        /// 下限间界
        /// </summary>
        [Category("3.RangeRule")]
        [Description("下限范围")]
        [ConfigOption]
        [MetaAttribute]
        [NotifyParentPropertyAttribute(true)]
        public virtual BoundType LowerBound
        {
            get
            {
                // If value is not present, return default
                if (ViewState["LowerBound"] == null)
                {
                    // An unset mode counts as inclusive, so a rule with only its limits set forms
                    // a closed range. For example, Lower 1 and Upper 10 means 1 to 10 with both
                    // ends allowed, rendered by FormatValidMessage as 1<= and <=10.
                    return BoundType.Include;
                }
                else
                {
                    return (BoundType)ViewState["LowerBound"];
                }
            }
            set { ViewState["LowerBound"] = value; }
        }

        /// <summary>
        /// 上限间界
        /// </summary>
        [Category("3.RangeRule")]
        [Description("上限范围")]
        [ConfigOption]
        [MetaAttribute]
        [NotifyParentPropertyAttribute(true)]
        public virtual BoundType UpperBound
        {
            get
            {
                // If value is not present, return default
                if (ViewState["UpperBound"] == null)
                {
                    return BoundType.Include;
                }
                else
                {
                    return (BoundType)ViewState["UpperBound"];
                }
            }
            set { ViewState["UpperBound"] = value; }
        }

        /// <summary>
        /// 是否为否定
        /// </summary>
        [Category("3.RangeRule")]
        [Description("是否取反")]
        [ConfigOption]
        [MetaAttribute]
        [NotifyParentPropertyAttribute(true)]
        [DefaultValue(false)]
        public virtual bool IsNegated
        {
            get
            {
                // If value is not present, return default
                if (ViewState["IsNegated"] == null)
                {
                    // False unless set. When FormatValidMessage is given true, it inverts the
                    // range text: 1<= and <=10 become <1 and >10.
                    return false;
                }
                else
                {
                    return (bool)ViewState["IsNegated"];
                }
            }
            set { ViewState["IsNegated"] = value; }
        }
        #endregion


    }
}
