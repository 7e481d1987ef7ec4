/*
 * Builds the localized prompt for a string-length range rule with integer bounds. It joins the
 * bound texts from RuleHelper with a localized length word and, for a negated rule, a localized
 * "or" word. Like the number rule, it prefers a stored prompt, logs formatting errors through a
 * shared logger and returns an empty prompt when formatting throws. The client type and instance
 * names are fixed.
 */
namespace VALRELIO.Runtime.WebControls
{
    using VALRELIO.Runtime.Common.Logging;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Web.UI;

    public class StringLengthRangeRule : RangeRule<int>
    {
        private static readonly IGTPLog logger = VALRELIOLogManager.GetLogger<StringLengthRangeRule>();

        [Category("1.StringLengthRangeRule"), DefaultValue(""), NotifyParentProperty(true), Ext.Net.ConfigOption, Ext.Net.Meta]
        public override string Prompt
        {
            get
            {
                string prompt = (string) base.ViewState["Prompt"] ?? "";
                if (string.IsNullOrEmpty(prompt))
                {
                    prompt = RuleHelper.GetRuleMsgByCurrentCulture(RuleConst.STRINGLENGTH);
                    if (!string.IsNullOrEmpty(prompt))
                    {
                        // Each of boundTexts[0] and [1] holds the text for one bound. The branches
                        // below choose a wording by which of the two are non-empty. This call and
                        // the two resource lookups run outside the try, so exceptions from them
                        // are not caught here.
                        string[] boundTexts = RuleHelper.FormatValidMessage<int>(this.UpperBound, this.Upper, this.LowerBound, this.Lower, this.IsNegated);
                        string lengthName = RuleHelper.GetRuleMsgByCurrentCulture(RuleConst.LENGTHNAME);
                        try
                        {
                            if (!string.IsNullOrEmpty(boundTexts[0]) && !string.IsNullOrEmpty(boundTexts[1]))
                            {
                                if (!this.IsNegated)
                                {
                                    // Both bounds, not negated: the parts are joined as bound
                                    // text, length word, bound text. With texts "A" and "B" and
                                    // length word "L" this gives "ALB", which fills {1} next to
                                    // the alias in {0}.
                                    prompt = string.Format(prompt, this.PropertyAlias, string.Format("{0}{1}{2}", boundTexts[0], lengthName, boundTexts[1]));
                                }
                                else
                                {
                                    string orText = RuleHelper.GetRuleMsgByCurrentCulture(RuleConst.ORRELATION);
                                    // Both bounds, negated: each bound gets its own length word
                                    // and the or-word joins the two. With the same texts and
                                    // or-word "O" this gives "LAOLB".
                                    prompt = string.Format(prompt, this.PropertyAlias, string.Format("{0}{1}{2}{3}{4}", lengthName, boundTexts[0], orText, lengthName, boundTexts[1]));
                                }
                            }
                            else if (!string.IsNullOrEmpty(boundTexts[0]))
                            {
                                // Only one bound is present, so the length word comes before that
                                // bound's text. If both texts are empty, no branch runs and the
                                // raw template is returned without formatting.
                                prompt = string.Format(prompt, this.PropertyAlias, string.Format("{0}{1}", lengthName, boundTexts[0]));
                            }
                            else if (!string.IsNullOrEmpty(boundTexts[1]))
                            {
                                prompt = string.Format(prompt, this.PropertyAlias, string.Format("{0}{1}", lengthName, boundTexts[1]));
                            }
                        }
                        catch (Exception exception)
                        {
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

        [Newtonsoft.Json.JsonIgnore, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), System.Xml.Serialization.XmlIgnore, EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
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
                return "Valrelio.net.rule.StringLengthRangeRule";
            }
        }

        [Description(""), Category("0. About")]
        public override string XType
        {
            get
            {
                return "stringlengthrangerule";
            }
        }
    }
}
