using System.ComponentModel;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Base of the lookup mappings.
    /// </summary>
    [Description("")]
    public abstract class BaseLookupMapping : StateManagedItem
    {
    }
}
