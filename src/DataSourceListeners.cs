using System.ComponentModel;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Client events of a data source, sent as the data source's "listeners".
    /// </summary>
    [Description("")]
    public class DataSourceListeners : StateManagedItem
    {
    }
}
