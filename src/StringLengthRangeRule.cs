namespace VALRELIO.Runtime.WebControls
{
    using VALRELIO.Runtime.Common.Logging;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Web.UI;

    /// <summary>
    /// Length range rule with integer bounds. The prompt is assembled here from the bound texts,
    /// the localized "LENGTH_NAME" word and "OR_RELATION" rather than by the shared logic
    /// formatter.
    /// </summary>
    public class StringLengthRangeRule : RangeRule<int>
    {
        private static readonly IGTPLog logger = VALRELIOLogManager.GetLogger<StringLengthRangeRule>();

        [Category("1.StringLengthRangeRule"), DefaultValue(""), NotifyParentProperty(true), Ext.Net.ConfigOption, Ext.Net.Meta]
        public override string Prompt
        {
            get
            {
                string str = (string) base.ViewState["Prompt"] ?? "";
                if (string.IsNullOrEmpty(str))
                {
                    str = RuleHelper.GetRuleMsgByCurrentCulture("STRING_LENGTH");
                    if (!string.IsNullOrEmpty(str))
                    {
                        // Element 0 and element 1 are each treated as optional below; an empty
                        // element means that side contributes no text.
                        string[] strArray = RuleHelper.FormatValidMessage<int>(this.UpperBound, this.Upper, this.LowerBound, this.Lower, this.IsNegated);
                        string param = RuleHelper.GetRuleMsgByCurrentCulture("LENGTH_NAME");
                        try
                        {
                            // With both sides present, the plain rule joins them around the length
                            // word once (lower, word, upper). The negated rule repeats the word
                            // for each side, joined by the "or" text.
                            if (!string.IsNullOrEmpty(strArray[0]) && !string.IsNullOrEmpty(strArray[1]))
                            {
                                if (!this.IsNegated)
                                {
                                    str = string.Format(str, this.PropertyAlias, string.Format("{0}{1}{2}", strArray[0], param, strArray[1]));
                                }
                                else
                                {
                                    string msg = RuleHelper.GetRuleMsgByCurrentCulture("OR_RELATION");
                                    str = string.Format(str, this.PropertyAlias, string.Format("{0}{1}{2}{3}{4}", param, strArray[0], msg, param, strArray[1]));
                                }
                            }
                            else if (!string.IsNullOrEmpty(strArray[0]))
                            {
                                str = string.Format(str, this.PropertyAlias, string.Format("{0}{1}", param, strArray[0]));
                            }
                            else if (!string.IsNullOrEmpty(strArray[1]))
                            {
                                str = string.Format(str, this.PropertyAlias, string.Format("{0}{1}", param, strArray[1]));
                            }
                        }
                        catch (Exception exception)
                        {
                            str = "";
                            logger.WriteTraceLog(LogLevel.Error, string.Format("格式化【{0}】的字符串内容长度范围规则默认信息错误，请检查资源文件内容是否正确。系统错误信息如下\n\r{1}", this.PropertyAlias, exception.Message));
                        }
                    }
                    else
                    {
                        str = "";
                    }
                }
                return str;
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
