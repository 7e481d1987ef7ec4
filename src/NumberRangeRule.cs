/*
 * Builds the localized prompt for a numeric range rule whose bounds are held as strings, and
 * declares the rule's client type and instance names. The prompt getter prefers a stored custom
 * prompt. Otherwise it takes the culture's NUMBER template, has RuleHelper turn the bound members
 * and the negation flag into text fragments, and merges those with the property alias. If
 * formatting throws, the error is logged through the class logger and the prompt is empty.
 */
namespace VALRELIO.Runtime.WebControls
{
    using VALRELIO.Runtime.Common.Logging;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [Ext.Net.Meta, Description("")]
    public class NumberRangeRule : RangeRule<string>
    {
        /// <summary>
        /// One logger shared by all instances. In this class it only records prompt-formatting
        /// errors.
        /// </summary>
        private static readonly IGTPLog logger = VALRELIOLogManager.GetLogger<NumberRangeRule>();

        [DefaultValue(""), NotifyParentProperty(true), Category("1.NumberRangeRule"), Ext.Net.Meta, Ext.Net.ConfigOption]
        public override string Prompt
        {
            get
            {
                string prompt = (string) base.ViewState["Prompt"] ?? "";
                if (string.IsNullOrEmpty(prompt))
                {
                    prompt = RuleHelper.GetRuleMsgByCurrentCulture(RuleConst.NUMBER);
                    if (!string.IsNullOrEmpty(prompt))
                    {
                        try
                        {
                            // The bound members and IsNegated come from the RangeRule<string>
                            // base, so the values reach RuleHelper as strings.
                            string[] promptParams = RuleHelper.FormatValidMessage<string>(this.UpperBound, this.Upper, this.LowerBound, this.Lower, this.IsNegated);
                            prompt = RuleHelper.FormatLogicMessage(prompt, promptParams, this.PropertyAlias, this.IsNegated);
                        }
                        catch (Exception exception)
                        {
                            // Any exception from either helper call leaves the prompt empty and
                            // logs the property alias with the message. A bad resource string
                            // therefore makes the getter return "" instead of throwing.
                            prompt = "";
                            logger.WriteTraceLog(LogLevel.Error, string.Format("格式化【{0}】的字符串内容长度范围规则默认信息错误，请检查资源文件内容是否正确。系统错误信息如下\n\r{1}", this.PropertyAlias, exception.Message));
                        }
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

        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), Newtonsoft.Json.JsonIgnore, System.Xml.Serialization.XmlIgnore]
        public override Ext.Net.ConfigOptionsCollection ConfigOptions
        {
            get
            {
                return base.ConfigOptions;
            }
        }

        [Category("0.About"), Description("")]
        public override string InstanceOf
        {
            get
            {
                return "Valrelio.net.rule.NumberRangeRule";
            }
        }

        [Description(""), Category("0. About")]
        public override string XType
        {
            get
            {
                return "numberrangerule";
            }
        }
    }
}
