/*
 * Subclasses Ext.Net.MultiCombo with no added members, and gives it toolbox markup and a toolbox
 * icon.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// ToolboxItem(true) states outright that this control appears in the designer toolbox.
    /// </summary>
    [ToolboxItem(true)]
    [Description(" ")]
    [Meta]
    [ToolboxData("<{0}:MultiCombo runat=\"server\"></{0}:MultiCombo>")]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.MultiCombo), "Build.Resources.ToolboxIcons.MultiCombo.bmp")]
    [Designer(typeof(EmptyDesigner))]
    public class MultiCombo : Ext.Net.MultiCombo
    {
        
    }
}
