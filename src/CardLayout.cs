/*
 * Subclasses Ext.Net.CardLayout without adding members, and gives it toolbox markup and a toolbox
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
    /// The toolbox icon comes from the shared Layout bitmap resource.
    /// </summary>
    [Description(" ")]
    [Meta]
    [ToolboxData("<{0}:CardLayout runat=\"server\"></{0}:CardLayout>")]
    [Designer(typeof(EmptyDesigner))]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.CardLayout), "Build.Resources.ToolboxIcons.Layout.bmp")]
    public class CardLayout : Ext.Net.CardLayout
    {
    }
}
