/*
 * Describes a not-null validation rule for the client side. It keeps an optional custom prompt in
 * view state and otherwise builds one from the culture's NOTNULL message; the client type name and
 * instance name are fixed strings.
 */
namespace VALRELIO.Runtime.WebControls
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [Ext.Net.Meta, Description("")]
    public class NotNullRule : ConstraintRule
    {
        [DefaultValue(""), NotifyParentProperty(true), Category("1.NotNullRule"), Ext.Net.ConfigOption, Ext.Net.Meta]
        public override string Prompt
        {
            get
            {
                // A missing view-state entry and a stored empty string are handled the same way:
                // both fall through to the localized default. Setting Prompt to empty therefore
                // brings back the default text.
                string prompt = (string) base.ViewState["Prompt"] ?? "";
                if (string.IsNullOrEmpty(prompt))
                {
                    prompt = RuleHelper.GetRuleMsgByCurrentCulture(RuleConst.NOTNULL);
                    // Unlike the range rules, there is no try/catch here, so a malformed "NOTNULL"
                    // resource string makes this getter throw.
                    if (!string.IsNullOrEmpty(prompt))
                    {
                        // The resource text is used as a format string with the property alias as
                        // {0}. For example, a template "{0} is required" with alias "Name" yields
                        // "Name is required". An empty template is returned as it is.
                        prompt = string.Format(prompt, this.PropertyAlias);
                    }
                }
                return prompt;
            }
            set
            {
                base.ViewState["Prompt"] = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Newtonsoft.Json.JsonIgnore, Browsable(false), System.Xml.Serialization.XmlIgnore]
        public override Ext.Net.ConfigOptionsCollection ConfigOptions
        {
            get
            {
                return base.ConfigOptions;
            }
        }

        [Description(""), Category("0. About")]
        public override string InstanceOf
        {
            get
            {
                return "Valrelio.net.rule.NotNullRule";
            }
        }

        [Category("0. About"), Description("")]
        public override string XType
        {
            get
            {
                return "notnullrule";
            }
        }
    }
}
