using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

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
