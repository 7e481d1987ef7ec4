/*
 * Subclasses Ext.Net.RowLayout without adding members, and gives it toolbox markup and a toolbox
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
    /// The toolbox icon is the shared Layout bitmap rather than one of its own.
    /// </summary>
    [Meta]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.RowLayout), "Build.Resources.ToolboxIcons.Layout.bmp")]
    [Designer(typeof(EmptyDesigner))]
    [Description(" ")]
    [ToolboxData("<{0}:RowLayout runat=\"server\"></{0}:RowLayout>")]
    public class RowLayout : Ext.Net.RowLayout
    {
    }
}
