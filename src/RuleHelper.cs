/*
 * Builds the text of rule validation messages. FormatValidMessage turns a range's bounds and
 * limits into a two-element array, the lower fragment and then the upper one, and
 * FormatLogicMessage merges that array with a property alias into a message pattern. When negated,
 * FormatLogicMessage joins the fragments with a localized word fetched through
 * GetRuleMsgByCurrentCulture. FormatPropertyCompMsg builds a property-to-property comparison
 * string. Limit values are rendered by ConvertToString, which cuts dates to the day.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using VALRELIO.Runtime.WebControls;
using VALRELIO.Runtime.Resources;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// 规则辅助类
    /// </summary>
    internal static class RuleHelper
    {
        /// <summary>
        /// 根据当前区域语言查消息资源
        /// </summary>
        public static string GetRuleMsgByCurrentCulture(string resourceId)
        {
            // Fills a ResourceContext with the rule resource assembly and resource name from
            // RuleConst, plus the requested id, and returns whatever
            // ResourceBundleManager.GetString yields for it.
            ResourceContext rc = new ResourceContext();
            rc.Assembly = RuleConst.ASSEMBLYNAME;
            rc.ResouceName = RuleConst.RESOURCENAME;
            rc.ResouceId = resourceId;

            return ResourceBundleManager.GetString(rc);
        }

        /// <summary>
        /// 格式化范围类型错误消息
        /// </summary>
        public static string[] FormatValidMessage<T>(BoundType upperBound, T upper, BoundType lowerBound, T lower, bool isNegated)
        {
            // Element 0 holds the lower-limit fragment and element 1 the upper one. A side left as
            // the empty string means that side is absent from the range.
            string[] retVal = { "", "" };

            // When both limits apply, the lower fragment puts the value before its operator and
            // the upper fragment puts it after. So lower 1 Include with upper 10 Exclude gives 1<=
            // and <10, ready to wrap around the property name.
            if (upperBound != BoundType.Ignore && lowerBound != BoundType.Ignore)
            {
                if (upperBound == BoundType.Include)
                {
                    if (lowerBound == BoundType.Include)
                    {
                        retVal[0] = ConvertToString(lower) + "<=";
                        retVal[1] = "<=" + ConvertToString(upper);
                    }
                    else
                    {
                        retVal[0] = ConvertToString(lower) + "<";
                        retVal[1] = "<=" + ConvertToString(upper);
                    }
                }
                else
                {
                    if (lowerBound == BoundType.Include)
                    {
                        retVal[0] = ConvertToString(lower) + "<=";
                        retVal[1] = "<" + ConvertToString(upper);
                    }
                    else
                    {
                        retVal[0] = ConvertToString(lower) + "<";
                        retVal[1] = "<" + ConvertToString(upper);
                    }
                }
            }
            else if (upperBound == BoundType.Include)
            {
                // Reached only when at least one bound is Ignore, and the upper side is tested
                // first. A lone bound writes the operator before the value: upper 10 Include gives
                // an empty lower part and <=10.
                retVal[0] = "";
                retVal[1] = "<=" + ConvertToString(upper);
            }
            else if (upperBound == BoundType.Exclude)
            {
                retVal[0] = "";
                retVal[1] = "<" + ConvertToString(upper);
            }
            else if (lowerBound == BoundType.Include)
            {
                // A lone lower bound also puts the value after its operator, so lower 5 Include
                // gives >=5. If both bounds are Ignore, no branch runs and both elements stay
                // empty.
                retVal[0] = ">=" + ConvertToString(lower);
                retVal[1] = "";
            }
            else if (lowerBound == BoundType.Exclude)
            {
                retVal[0] = ">" + ConvertToString(lower);
                retVal[1] = "";
            }

            // Negation flips each nonempty fragment to its complement by matching operators
            // longest first, >= before > and <= before <, so a two-character operator is never
            // taken for its one-character prefix. The handled flags stop a flipped fragment from
            // being flipped again by a later pass; without them, <1 would match the final < pass.
            if (isNegated)
            {
                Regex regex = new Regex(">=", RegexOptions.IgnoreCase | RegexOptions.Multiline);

                bool isLowerHandled = false;
                bool isUpperHandled = false;

                if (regex.IsMatch(retVal[0]))
                {
                    // The replace removes every match and the new operator is prefixed, so >=5
                    // becomes <5.
                    retVal[0] = "<" + regex.Replace(retVal[0], "");
                    isLowerHandled = true;
                }

                if (regex.IsMatch(retVal[1]))
                {
                    retVal[1] = "<" + regex.Replace(retVal[1], "");
                    isUpperHandled = true;
                }

                if (isUpperHandled && isLowerHandled)
                {
                    return retVal;
                }

                regex = new Regex("<=", RegexOptions.IgnoreCase | RegexOptions.Multiline);

                // In two-sided text the lower fragment ends with its operator, so 1<= becomes <1
                // and the upper <=10 becomes >10, which describes values below 1 or above 10.
                if (!isLowerHandled && regex.IsMatch(retVal[0]))
                {
                    retVal[0] = "<" + regex.Replace(retVal[0], "");
                    isLowerHandled = true;
                }

                if (!isUpperHandled && regex.IsMatch(retVal[1]))
                {
                    retVal[1] = ">" + regex.Replace(retVal[1], "");
                    isUpperHandled = true;
                }

                if (isUpperHandled && isLowerHandled)
                {
                    return retVal;
                }

                regex = new Regex(">", RegexOptions.IgnoreCase | RegexOptions.Multiline);

                // In the fragments built above, > appears only as a lone lower bound, so >5
                // becomes <=5.
                if (!isLowerHandled && regex.IsMatch(retVal[0]))
                {
                    retVal[0] = "<=" + regex.Replace(retVal[0], "");
                    isLowerHandled = true;
                }

                if (!isUpperHandled && regex.IsMatch(retVal[1]))
                {
                    retVal[1] = "<=" + regex.Replace(retVal[1], "");
                    isUpperHandled = true;
                }
                if (isUpperHandled && isLowerHandled)
                {
                    return retVal;
                }

                regex = new Regex("<", RegexOptions.IgnoreCase | RegexOptions.Multiline);

                // Exclusive two-sided text turns 1< into <=1 and <10 into >=10. A lone upper <10
                // also becomes >=10 here.
                if (!isLowerHandled && regex.IsMatch(retVal[0]))
                {
                    retVal[0] = "<=" + regex.Replace(retVal[0], "");
                    isLowerHandled = true;
                }

                if (!isUpperHandled && regex.IsMatch(retVal[1]))
                {
                    retVal[1] = ">=" + regex.Replace(retVal[1], "");
                    isUpperHandled = true;
                }
            }

            // Returned here when negation is off, or when some side was never handled, which
            // includes any empty side.
            return retVal;
        }

        /// <summary>
        /// 格式化范围逻辑类型错误消息
        /// </summary>
        public static string FormatLogicMessage(string msg, string[] content, string propertyAlias, bool isNegated)
        {
            string retVal = msg;

            // content must have at least two elements. msg is a pattern that takes the alias as
            // {0} and the built range text as {1}.
            if (!string.IsNullOrEmpty(content[0]) && !string.IsNullOrEmpty(content[1]))
            {
                if (!isNegated)
                {
                    // With content 1<= and <=10 and the alias Age, the range text is 1<=Age<=10.
                    retVal = string.Format(retVal, propertyAlias, string.Format("{0}{1}{2}", content[0], propertyAlias, content[1]));
                }
                else
                {
                    // A negated two-sided range becomes two conditions: Age<1, the localized word
                    // for or, then Age>10. No spacing is added here.
                    string orText = GetRuleMsgByCurrentCulture(RuleConst.ORRELATION);
                    retVal = string.Format(retVal, propertyAlias, string.Format("{0}{1}{2}{3}{4}", propertyAlias, content[0], orText, propertyAlias, content[1]));
                }
            }
            else
            {
                // Only one of the two branches below can format, because the case where both sides
                // are present was handled above. The fragment follows the alias, as in Age<=10.
                // When both sides are empty, msg is returned unformatted.
                if (!string.IsNullOrEmpty(content[0]))
                {
                    retVal = string.Format(retVal, propertyAlias, string.Format("{0}{1}", propertyAlias, content[0]));
                }

                if (!string.IsNullOrEmpty(content[1]))
                {
                    retVal = string.Format(retVal, propertyAlias, string.Format("{0}{1}", propertyAlias, content[1]));
                }
            }

            return retVal;
        }

        /// <summary>
        /// 转化为字符串
        /// </summary>
        private static string ConvertToString(object obj)
        {
            // A null limit renders as empty text, so in the two-sided case it leaves just the
            // operator, such as <=.
            if (obj == null)
            {
                return "";
            }

            Type type = obj.GetType();

            if (type == typeof(DateTime))
            {
                // Dates are rendered as year-month-day with no time part, so two times on the same
                // day print the same. Every other type goes through ToString.
                return ((DateTime)obj).ToString("yyyy-MM-dd");
            }

            return obj.ToString();
        }

        /// <summary>
        /// 格式化属性比较错误消息。
        /// </summary>
        public static string FormatPropertyCompMsg(string prop, string targetProp, ComparisonType cmpOperator)
        {
            string msg = string.Empty;

            // Joins the two property names around the operator's symbol: Equal gives a=b and
            // GreatEqual gives a>=b. A ComparisonType not listed here falls to default and yields
            // the empty string.
            switch (cmpOperator)
            {
                case ComparisonType.Equal:
                    msg = prop + "=" + targetProp;
                    break;

                case ComparisonType.NotEqual:
                    msg = prop + "!=" + targetProp;
                    break;

                case ComparisonType.GreatEqual:
                    msg = prop + ">=" + targetProp;
                    break;

                case ComparisonType.GreatThan:
                    msg = prop + ">" + targetProp;
                    break;

                case ComparisonType.LessEqual:
                    msg = prop + "<=" + targetProp;
                    break;

                case ComparisonType.LessThan:
                    msg = prop + "<" + targetProp;
                    break;
                default:
                    break;
            }

            return msg;
        }
    }
}
