/*
 * Subclasses Ext.Net's DataView to provide toolbox markup, an icon and an empty designer. It adds
 * no runtime members.
 */
using System.ComponentModel;
using VALRELIO.Runtime.WebControls;
using Ext.Net;
using System.Web.UI;
using System.Drawing;

namespace VALRELIO.Runtime.WebControls
{
    [Meta]
    [ToolboxData("<{0}:DataView runat=\"server\"></{0}:DataView>")]
    [ToolboxBitmap(typeof(DataView), "Build.Resources.ToolboxIcons.DataView.bmp")]
    [Designer(typeof(EmptyDesigner))]
    [Description(" ")]
    public class DataView : Ext.Net.DataView
    {
        public DataView(): base() { }
    }
}
