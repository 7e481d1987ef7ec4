/*
 * Describes a rule that checks a property against a fixed string with a chosen operator. The
 * comparison value and the operator are kept in view state and both added to the client config
 * options. The default prompt is the culture's STRING template filled with the property alias
 * only, so it names neither the value nor the operator.
 */
namespace VALRELIO.Runtime.WebControls
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [Ext.Net.Meta, Description("")]
    public class StringRule : ConstraintRule
    {
        [Ext.Net.Meta, Category("1.StringRule"), NotifyParentProperty(true), Ext.Net.ConfigOption, DefaultValue("")]
        public virtual string Value
        {
            get
            {
                // An unset value and an empty string read alike, and both equal the serialization
                // default in ConfigOptions.
                return (string) base.ViewState["Value"] ?? "";
            }
            set
            {
                base.ViewState["Value"] = value;
            }
        }

        [Ext.Net.Meta, DefaultValue(StringOperator.Equal), Category("1.StringRule"), NotifyParentProperty(true), Ext.Net.ConfigOption]
        public virtual StringOperator Operator
        {
            get
            {
                // When no operator is stored the getter returns Equal, which matches the default
                // passed in ConfigOptions below.
                if (base.ViewState["Operator"] == null)
                {
                    return StringOperator.Equal;
                }
                return (StringOperator) base.ViewState["Operator"];
            }
            set
            {
                base.ViewState["Operator"] = value;
            }
        }

        [Ext.Net.Meta, DefaultValue(StringOperator.Equal), Category("1.StringRule"), NotifyParentProperty(true), Ext.Net.ConfigOption]
        public override string Prompt
        {
            get
            {
                string prompt = (string) base.ViewState["Prompt"] ?? "";
                if (string.IsNullOrEmpty(prompt))
                {
                    prompt = RuleHelper.GetRuleMsgByCurrentCulture(RuleConst.STRING);
                    if (!string.IsNullOrEmpty(prompt))
                    {
                        // Only the alias is supplied, as {0}. There is no try/catch, so a template
                        // that refers to {1} or higher makes this getter throw.
                        prompt = string.Format(prompt, this.PropertyAlias);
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

        [Category("0.About"), Description("")]
        public override string InstanceOf
        {
            get
            {
                return "Valrelio.net.rule.StringRule";
            }
        }

        [Category("0.About"), Description("")]
        public override string XType
        {
            get
            {
                return "stringrule";
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false), Newtonsoft.Json.JsonIgnore, System.Xml.Serialization.XmlIgnore]
        public override Ext.Net.ConfigOptionsCollection ConfigOptions
        {
            get
            {
                Ext.Net.ConfigOptionsCollection configOptions = base.ConfigOptions;
                configOptions.Add("value", new Ext.Net.ConfigOption("value", new Ext.Net.SerializationOptions("value"), "", this.Value));
                // The operator is added under the key "stringOperator" rather than the property's
                // own name, so the client config carries it under that key.
                configOptions.Add("stringOperator", new Ext.Net.ConfigOption("stringOperator", new Ext.Net.SerializationOptions("stringOperator"), StringOperator.Equal, this.Operator));
                return configOptions;
            }
        }
    }
}
