using System.ComponentModel;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// An input parameter of a lookup.
    /// </summary>
    [Description("")]
    public class InputParam : StateManagedItem
    {
    }
}
