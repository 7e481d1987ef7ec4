using System.ComponentModel;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// An output parameter of a lookup.
    /// </summary>
    [Description("")]
    public class OutputParam : StateManagedItem
    {
    }
}
