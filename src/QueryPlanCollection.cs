using System.ComponentModel;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Query plans of a page.
    /// </summary>
    [Description("")]
    public class QueryPlanCollection : StateManagedCollection<QueryPlan>
    {
    }
}
