using System.ComponentModel;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Filters of a query plan or filter group.
    /// </summary>
    [Description("")]
    public class FilterCollection : StateManagedCollection<FilterBase>
    {
    }
}
