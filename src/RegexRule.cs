/*
 * Describes a regular-expression rule. A pattern and an options string are stored in view state
 * and added to the client config, and the default prompt shows them in slash-delimited literal
 * form. A stored custom prompt takes precedence over the culture's REGEX template.
 */
namespace VALRELIO.Runtime.WebControls
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [Ext.Net.Meta, Description("")]
    public class RegexRule : ConstraintRule
    {
        [Description(""), NotifyParentProperty(true), Category("1.RegexRule"), Ext.Net.Meta, DefaultValue("")]
        public virtual string Pattern
        {
            get
            {
                // A missing pattern reads as an empty string, which equals the default passed in
                // ConfigOptions below.
                return (string) base.ViewState["Pattern"] ?? "";
            }
            set
            {
                base.ViewState["Pattern"] = value;
            }
        }

        [Description(""), Ext.Net.Meta, Category("1.RegexRule"), NotifyParentProperty(true), DefaultValue("")]
        public virtual string Options
        {
            get
            {
                return (string) base.ViewState["Options"] ?? "";
            }
            set
            {
                base.ViewState["Options"] = value;
            }
        }

        [Category("1.RegexRule"), Ext.Net.Meta, DefaultValue(""), NotifyParentProperty(true), Ext.Net.ConfigOption]
        public override string Prompt
        {
            get
            {
                string prompt = (string) base.ViewState["Prompt"] ?? "";
                if (string.IsNullOrEmpty(prompt))
                {
                    prompt = RuleHelper.GetRuleMsgByCurrentCulture(RuleConst.REGEX);
                    if (!string.IsNullOrEmpty(prompt))
                    {
                        // Joins pattern and options in literal form. For example, pattern "^\d+$"
                        // with options "i" gives "/^\d+$/i". With no options the text ends at the
                        // closing slash, and with neither it is "//".
                        string param = string.Format("/{0}/{1}", this.Pattern, this.Options);
                        // The template gets the alias as {0} and the literal as {1}. A template
                        // that uses only {0} leaves the pattern out of the message.
                        prompt = string.Format(prompt, this.PropertyAlias, param);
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

        [EditorBrowsable(EditorBrowsableState.Never), Newtonsoft.Json.JsonIgnore, Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), System.Xml.Serialization.XmlIgnore]
        public override Ext.Net.ConfigOptionsCollection ConfigOptions
        {
            get
            {
                Ext.Net.ConfigOptionsCollection configOptions = base.ConfigOptions;
                // Neither Pattern nor Options has a ConfigOption attribute, unlike Prompt, so both
                // are added to the collection by hand here with empty-string defaults.
                configOptions.Add("pattern", new Ext.Net.ConfigOption("pattern", new Ext.Net.SerializationOptions("pattern"), "", this.Pattern));
                configOptions.Add("options", new Ext.Net.ConfigOption("options", new Ext.Net.SerializationOptions("options"), "", this.Options));
                return configOptions;
            }
        }

        [Category("0.About"), Description("")]
        public override string InstanceOf
        {
            get
            {
                return "Valrelio.net.rule.RegexRule";
            }
        }

        [Category("0.About"), Description("")]
        public override string XType
        {
            get
            {
                return "regexrule";
            }
        }
    }
}
