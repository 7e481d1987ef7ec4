/*
 * Checks that rule controls written in markup reach the rendered page as client script configs,
 * each with its prompt. Render places a list of rule tags inside a Rules control with ID R, then
 * the tests search the page body for the exact serialized text. The prompt checks show how each
 * message is built from the rule's alias, bounds, operator and negation. The view rule test checks
 * the nested item lists.
 */
using Xunit;

namespace VALRELIO.Runtime.WebControls.Tests
{
    /// <summary>Validation rules and view rules reach the client with their prompts.</summary>
    public class RuleTests
    {
        /// <summary>
        /// The items string goes into the Rules control's Items unchanged. Only the ResourceManager
        /// and Rules tags carry runat, not the rule tags that callers pass in. Each caller supplies
        /// its own page name.
        /// </summary>
        private static string Render(string page, string items)
        {
            return PageHost.Render(page, PageBootstrapTests.Head + "<v:ResourceManager runat=\"server\" /><v:Rules ID=\"R\" runat=\"server\"><Items>" + items + "</Items></v:Rules>" + PageBootstrapTests.Foot).Body;
        }

        [Fact]
        public void RulesGiveTheirOptionsAndLocalizedPrompts()
        {
            // Eight rule kinds share one Rules control, each with the options its prompt is built
            // from. The CustomRule sets its Prompt itself, and the UniqueRule has only an alias.
            string page = Render("Rules.aspx", "<v:NotNullRule PropertyAlias=\"Name\" />"
                + "<v:NumberRangeRule PropertyAlias=\"Age\" Lower=\"1\" Upper=\"10\" UpperBound=\"Exclude\" />"
                + "<v:StringLengthRangeRule PropertyAlias=\"Code\" Lower=\"2\" Upper=\"8\" IsNegated=\"true\" />"
                + "<v:StringRule PropertyAlias=\"Kind\" Value=\"A\" Operator=\"NotEqual\" />"
                + "<v:RegexRule PropertyAlias=\"Mail\" Pattern=\"^[a-z]+$\" Options=\"i\" />"
                + "<v:PropertyComparisonRule PropertyAlias=\"End\" PropertyToCompare=\"Start\" TargetPropertyAlias=\"Start\" ComparisonOperator=\"GreatEqual\" />"
                + "<v:CustomRule Handler=\"check\" Arguments=\"x\" Prompt=\"Checked by hand\" /><v:UniqueRule PropertyAlias=\"Code\" />");

            // The whole-string match also fixes the key order: xtype, alias, prompt, then the
            // rule's own options. For Age with Lower 1, Upper 10 and UpperBound Exclude, the
            // prompt reads 1<=Age<10, so an unset lower bound comes out inclusive. The negated
            // length range 2..8 reads length<2 or length>8. Number bounds stay quoted strings
            // while length bounds are plain numbers, Operator is emitted as stringOperator,
            // GreatEqual shows as >=, and the unique rule gets no prompt.
            Assert.Contains("new Valrelio.net.rule.Rules({id:\"R\",xtype:\"rules\",items:[{xtype:\"notnullrule\",propertyAlias:\"Name\",prompt:\"Name must not be empty.\"},"
                + "{xtype:\"numberrangerule\",propertyAlias:\"Age\",prompt:\"Age must satisfy 1<=Age<10.\",lower:\"1\",upper:\"10\",upperBound:\"Exclude\"},"
                + "{xtype:\"stringlengthrangerule\",propertyAlias:\"Code\",prompt:\"The length of Code must satisfy length<2 or length>8.\",lower:2,upper:8,isNegated:true},"
                + "{xtype:\"stringrule\",propertyAlias:\"Kind\",prompt:\"Kind is not valid.\",value:\"A\",stringOperator:\"NotEqual\"},"
                + "{xtype:\"regexrule\",propertyAlias:\"Mail\",prompt:\"Mail must match /^[a-z]+$/i.\",pattern:\"^[a-z]+$\",options:\"i\"},"
                + "{xtype:\"propertycomparisonrule\",propertyAlias:\"End\",prompt:\"The condition End>=Start must be met.\",propertyToCompare:\"Start\",comparisonOperator:\"GreatEqual\"},"
                + "{xtype:\"customrule\",prompt:\"Checked by hand\",handler:\"check\",arguments:\"x\"},{xtype:\"uniquerule\",propertyAlias:\"Code\"}]});", page);
        }

        [Fact]
        public void ViewRuleGivesItsItems()
        {
            // The ViewRule is itself an item of the Rules control, so its config appears inside
            // the outer items list.
            string page = Render("ViewRule.aspx", "<v:ViewRule DataSource=\"Orders\" Expression=\"record.Closed\"><Items>"
                + "<v:GridViewRuleItem Name=\"g\" Target=\"Grid1\" Value=\"true\" Property=\"ReadOnly\" /><v:GridViewColumnRuleItem Name=\"c\" Target=\"Grid1\" />"
                + "<v:EntityViewRuleItem Name=\"e\" Target=\"Form1\" /><v:EntityViewFieldRuleItem Name=\"f\" Target=\"Title\" Value=\"y\" Property=\"Hidden\" /></Items></v:ViewRule>");

            // Property values are lower-cased (ReadOnly becomes readonly), while Value and the
            // other strings keep their case. Items with no Value or Property emit only xtype, name
            // and target.
            Assert.Contains("items:[{xtype:\"viewrule\",dataSource:\"Orders\",expression:\"record.Closed\",items:[{xtype:\"gridviewruleitem\",name:\"g\",target:\"Grid1\",value:\"true\",property:\"readonly\"},"
                + "{xtype:\"gridviewcolumnruleitem\",name:\"c\",target:\"Grid1\"},{xtype:\"entityviewruleitem\",name:\"e\",target:\"Form1\"},"
                + "{xtype:\"entityviewfieldruleitem\",name:\"f\",target:\"Title\",value:\"y\",property:\"hidden\"}]}]", page);
        }

        /// <summary>The bound and negation cases that the range prompts are built from.</summary>
        [Theory]
        [InlineData("Include", "Include", false, "Age must satisfy 1<=Age<=10.")]
        [InlineData("Exclude", "Exclude", true, "Age must satisfy Age<=1 or Age>=10.")]
        [InlineData("Include", "Ignore", false, "Age must satisfy Age>=1.")]
        [InlineData("Exclude", "Ignore", true, "Age must satisfy Age<=1.")]
        [InlineData("Ignore", "Include", true, "Age must satisfy Age>10.")]
        [InlineData("Ignore", "Exclude", false, "Age must satisfy Age<10.")]
        [InlineData("Ignore", "Ignore", true, "{0} must satisfy {1}.")]
        public void RangePromptsFollowTheBoundsAndNegation(string lowerBound, string upperBound, bool negated, string prompt)
        {
            // The page name joins all three inputs, for example RangeIncludeIncludeFalse.aspx, so
            // each data row renders its own page. The bool is written as True or False in both the
            // name and the IsNegated attribute.
            string page = Render("Range" + lowerBound + upperBound + negated + ".aspx", "<v:NumberRangeRule PropertyAlias=\"Age\" Lower=\"1\" Upper=\"10\" LowerBound=\"" + lowerBound + "\" UpperBound=\"" + upperBound + "\" IsNegated=\"" + negated + "\" />"
                + "<v:StringLengthRangeRule PropertyAlias=\"Code\" Lower=\"2\" Upper=\"8\" LowerBound=\"" + lowerBound + "\" UpperBound=\"" + upperBound + "\" IsNegated=\"" + negated + "\" />");

            // Exclude/Exclude negated gives Age<=1 or Age>=10, and Include/Ignore keeps only
            // Age>=1. Ignoring both bounds leaves the {0} and {1} placeholders in the text. That
            // last row names no alias, so either rule's prompt could match it.
            Assert.Contains("prompt:\"" + prompt + "\"", page);
            // Only the presence of the length rule's prompt is checked here, not its wording.
            Assert.Contains("xtype:\"stringlengthrangerule\",propertyAlias:\"Code\",prompt:", page);
        }
    }
}
