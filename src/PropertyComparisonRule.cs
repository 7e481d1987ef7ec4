/*
 * Configures a rule that compares one property against another. The compared property's name, the
 * comparison operator and a display alias for the target are kept in view state, and the name and
 * operator are added to the client config options. When no custom prompt is stored, the prompt
 * getter uses the culture's PROPERTYCOMPARISON template. RuleHelper words the two aliases and the
 * operator as one phrase, and that phrase fills the template. The client type and instance names
 * are fixed strings.
 */
namespace VALRELIO.Runtime.WebControls
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [Ext.Net.Meta, Description("")]
    public class PropertyComparisonRule : ConstraintRule
    {
        [DefaultValue(""), Ext.Net.Meta, Ext.Net.ConfigOption, NotifyParentProperty(true), Description(""), Category("1.PropertyComparisionRule")]
        public string PropertyToCompare
        {
            get
            {
                // A value that was never set reads as an empty string. This matches both the
                // DefaultValue attribute and the default given in ConfigOptions below.
                return (string) base.ViewState["PropertyToCompare"] ?? "";
            }
            set
            {
                base.ViewState["PropertyToCompare"] = value;
            }
        }

        [Description(""), DefaultValue(ComparisonType.Equal), Ext.Net.Meta, NotifyParentProperty(true), Category("1.PropertyComparisonRule"), Ext.Net.ConfigOption]
        public ComparisonType ComparisonOperator
        {
            get
            {
                // View state holds the enum boxed, so it is unboxed on read. When nothing is
                // stored the getter returns Equal, the same value used as the serialization
                // default.
                if (base.ViewState["ComparisonOperator"] != null)
                {
                    return (ComparisonType) base.ViewState["ComparisonOperator"];
                }
                return ComparisonType.Equal;
            }
            set
            {
                base.ViewState["ComparisonOperator"] = value;
            }
        }

        [Ext.Net.Meta, DefaultValue(""), NotifyParentProperty(true), Category("1.PropertyComparisonRule"), Ext.Net.ConfigOption]
        public override string Prompt
        {
            get
            {
                string prompt = (string) base.ViewState["Prompt"] ?? "";
                if (string.IsNullOrEmpty(prompt))
                {
                    prompt = RuleHelper.GetRuleMsgByCurrentCulture(RuleConst.PROPERTYCOMPARISON);
                    if (!string.IsNullOrEmpty(prompt))
                    {
                        // The source alias, the target alias and the operator are merged into a
                        // single phrase. That phrase becomes {0}, and the template gets no
                        // separate alias argument.
                        string param = RuleHelper.FormatPropertyCompMsg(this.PropertyAlias, this.TargetPropertyAlias, this.ComparisonOperator);
                        prompt = string.Format(prompt, param);
                    }
                    else
                    {
                        prompt = "";
                    }
                }
                return prompt;
            }
            set
            {
                base.ViewState["Prompt"] = value;
            }
        }

        [NotifyParentProperty(true), DefaultValue(""), Ext.Net.ConfigOption, Ext.Net.Meta, Category("1.PropertyComparisonRule")]
        public virtual string TargetPropertyAlias
        {
            get
            {
                // In this class the target alias is used only to word the prompt.
                // PropertyToCompare is the value added under its own key in ConfigOptions.
                return (string) base.ViewState["TargetPropertyAlias"] ?? "";
            }
            set
            {
                base.ViewState["TargetPropertyAlias"] = value;
            }
        }

        [Description(""), Category("0.About")]
        public override string InstanceOf
        {
            get
            {
                return "Valrelio.net.rule.PropertyComparisonRule";
            }
        }

        [Category("0.About"), Description("")]
        public override string XType
        {
            get
            {
                return "propertycomparisonrule";
            }
        }

        [Newtonsoft.Json.JsonIgnore, System.Xml.Serialization.XmlIgnore, Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public override Ext.Net.ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // Adds the comparison settings on top of the base options each time the getter
                // runs. The third argument of ConfigOption is the default the library compares
                // against when deciding what to serialize.
                Ext.Net.ConfigOptionsCollection configOptions = base.ConfigOptions;
                configOptions.Add("propertyToCompare", new Ext.Net.ConfigOption("propertyToCompare", new Ext.Net.SerializationOptions("propertyToCompare"), "", this.PropertyToCompare));
                // ComparisonType.Equal here matches the getter's fallback. An unset operator and
                // an explicit Equal therefore give the same value against the same default.
                configOptions.Add("comparisonOperator", new Ext.Net.ConfigOption("comparisonOperator", new Ext.Net.SerializationOptions("comparisonOperator"), ComparisonType.Equal, this.ComparisonOperator));
                return configOptions;
            }
        }
    }
}
