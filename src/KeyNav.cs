/*
 * Subclasses Ext.Net.KeyNav without adding members, and gives it toolbox markup, a toolbox icon
 * and designer attributes.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Web.UI;

using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// In the toolbox markup, {0} is replaced by the tag prefix when the control is dropped.
    /// </summary>
    [Meta]
    [ToolboxData("<{0}:KeyNav runat=\"server\"></{0}:KeyNav>")]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.KeyNav), "Build.Resources.ToolboxIcons.KeyNav.bmp")]
    [Description(" ")]
    [Designer(typeof(EmptyDesigner))]
    public class KeyNav : Ext.Net.KeyNav
    {
    }
}
