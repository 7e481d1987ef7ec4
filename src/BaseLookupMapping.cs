using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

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
