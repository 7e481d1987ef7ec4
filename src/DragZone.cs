/*
 * Subclasses Ext.Net's DragZone so it appears in the toolbox with the shared drag-drop icon and an
 * empty designer. It adds no members.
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
    [ToolboxData("<{0}:DragZone runat=\"server\"></{0}:DragZone>")]
    [ToolboxBitmap(typeof(DragZone), "Build.Resources.ToolboxIcons.DragDrop.bmp")]
    [Designer(typeof(EmptyDesigner))]
    public class DragZone : Ext.Net.DragZone
    {
        public DragZone() : base() { }
    }
}
