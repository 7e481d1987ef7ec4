/*
 * A state-managed collection of ViewRuleItem objects with no members of its own.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;
using Ext.Net;
using Newtonsoft.Json;

namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    public class RuleItemCollection : StateManagedCollection<ViewRuleItem>
    {

    }
}
