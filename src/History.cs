/*
 * Subclasses Ext.Net.History with no added members, and gives it toolbox and designer attributes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// ParseChildren(true) with PersistChildren(false) makes nested markup set properties rather
    /// than become child controls.
    /// </summary>
    [Meta]
    [ToolboxData("<{0}:History runat=\"server\"></{0}:History>")]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.History), "Build.Resources.ToolboxIcons.History.bmp")]
    [Description(" ")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [Designer(typeof(EmptyDesigner))]
    public class History : Ext.Net.History
    {
    }
}
