/*
 * Subclasses Ext.Net.HBoxLayout without adding members, and gives it toolbox markup and a toolbox
 * icon.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Web.UI;

using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// The toolbox icon is the shared Layout bitmap, the same one the other layout classes use.
    /// </summary>
    [Description(" ")]
    [Meta]
    [ToolboxData("<{0}:HBoxLayout runat=\"server\"></{0}:HBoxLayout>")]
    [Designer(typeof(EmptyDesigner))]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.HBoxLayout), "Build.Resources.ToolboxIcons.Layout.bmp")]
    public class HBoxLayout : Ext.Net.HBoxLayout
    {
    }
}
