/*
 * Subclasses Ext.Net.ContainerLayout with no added members. It adds only the attributes that let
 * the control appear in the designer toolbox.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Web.UI;

using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// The toolbox markup is an empty ContainerLayout tag, and its icon is the shared Layout
    /// bitmap.
    /// </summary>
    [Meta]
    [ToolboxData("<{0}:ContainerLayout runat=\"server\"></{0}:ContainerLayout>")]
    [Designer(typeof(EmptyDesigner))]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.ContainerLayout), "Build.Resources.ToolboxIcons.Layout.bmp")]
    [Description(" ")]
    public class ContainerLayout : Ext.Net.ContainerLayout
    {
    }
}
