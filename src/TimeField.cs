/*
 * Subclasses Ext.Net.TimeField without adding members, and gives it toolbox markup, a TimeField
 * icon and designer attributes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    [ToolboxData("<{0}:TimeField runat=\"server\"></{0}:TimeField>")]
    [Designer(typeof(EmptyDesigner))]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.TimeField), "Build.Resources.ToolboxIcons.TimeField.bmp")]
    public class TimeField : Ext.Net.TimeField
    {
    }
}
