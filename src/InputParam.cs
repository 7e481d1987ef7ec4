using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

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
