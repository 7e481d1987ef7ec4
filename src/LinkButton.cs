/*
 * Subclasses Ext.Net.LinkButton with no added members, and gives it toolbox markup and designer
 * defaults.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Drawing;

using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// DefaultProperty("Text") and DefaultEvent("Click") choose what the designer selects or wires
    /// first for this control.
    /// </summary>
    [Meta]
    [ToolboxData("<{0}:LinkButton runat=\"server\" Text=\"LinkButton\" />")]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.LinkButton), "Build.Resources.ToolboxIcons.LinkButton.bmp")]
    [Description(" ")]
    [DefaultProperty("Text")]
    [DefaultEvent("Click")]
    [Designer(typeof(EmptyDesigner))]
    public class LinkButton : Ext.Net.LinkButton
    {
    }
}
