/*
 * Gives InputParam items a typed StateManagedCollection subclass with no added members.
 */
using System.Web.UI;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    public class InputParamCollection : StateManagedCollection<InputParam>
    {
    }
}
