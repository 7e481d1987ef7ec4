/*
 * Subclasses Ext.Net.AnchorLayout with no added members. The base class supplies all layout
 * behavior, and this class adds only designer and toolbox attributes.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Web.UI;

using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Dropping this from the toolbox writes markup with one Anchor inside Anchors, meant to hold a
    /// single child control.
    /// </summary>
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.AnchorLayout), "Build.Resources.ToolboxIcons.Layout.bmp")]
    [Meta]
    [ToolboxData("<{0}:AnchorLayout runat=\"server\"><Anchors><{0}:Anchor><!-- Single Control Here --></{0}:Anchor></Anchors></{0}:AnchorLayout>")]
    [Designer(typeof(EmptyDesigner))]
    [Description(" ")]
    public class AnchorLayout : Ext.Net.AnchorLayout
    {
    }
}
