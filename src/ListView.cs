/*
 * Subclasses Ext.Net.ListView without adding members, and gives it toolbox markup, a ListView icon
 * and designer attributes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    [ToolboxData("<{0}:ListView runat=\"server\"></{0}:ListView>")]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.ListView), "Build.Resources.ToolboxIcons.ListView.bmp")]
    [Designer(typeof(EmptyDesigner))]
    public class ListView : Ext.Net.ListView
    {
    }
}
