using System.ComponentModel;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Sort orders of a query plan.
    /// </summary>
    [Description("")]
    public class OrderCollection : StateManagedCollection<Order>
    {
    }
}
