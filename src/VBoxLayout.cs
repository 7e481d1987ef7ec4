/*
 * Subclasses Ext.Net.VBoxLayout without adding members, and gives it toolbox markup and a toolbox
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
    /// The toolbox icon is the shared Layout bitmap, as for the other layout classes.
    /// </summary>
    [Meta]
    [ToolboxData("<{0}:VBoxLayout runat=\"server\"></{0}:VBoxLayout>")]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.VBoxLayout), "Build.Resources.ToolboxIcons.Layout.bmp")]
    [Description(" ")]
    [Designer(typeof(EmptyDesigner))]
    public class VBoxLayout : Ext.Net.VBoxLayout
    {
    }
}
