/*
 * Subclasses Ext.Net's DDProxy to place it in the toolbox with the shared drag-drop icon and an
 * empty designer. It adds no behaviour.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using VALRELIO.Runtime.WebControls;
using Ext.Net;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    [ToolboxData("<{0}:DDProxy runat=\"server\"></{0}:DDProxy>")]
    [ToolboxBitmap(typeof(DDProxy), "Build.Resources.ToolboxIcons.DragDrop.bmp")]
    [Designer(typeof(EmptyDesigner))]
    public class DDProxy : Ext.Net.DDProxy
    {
        public DDProxy() : base() { }
    }
}
