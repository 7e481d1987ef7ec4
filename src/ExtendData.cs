/*
 * Typed, state-managed collection of ExtendDataItem entries that adds nothing to the Ext.Net base.
 */
using System.Drawing.Design;
using System.Web.UI;
using System.ComponentModel;
using System.ComponentModel.Design;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    public class ExtendData : StateManagedCollection<ExtendDataItem>
    {
    }

    
}
