/*
 * Subclasses Ext.Net's DD to place it in the toolbox with the shared drag-drop icon and an empty
 * designer. It adds no behaviour.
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
    [ToolboxData("<{0}:DD runat=\"server\"></{0}:DD>")]
    [ToolboxBitmap(typeof(DD), "Build.Resources.ToolboxIcons.DragDrop.bmp")]
    [Designer(typeof(EmptyDesigner))]
    public class DD : Ext.Net.DD
    {
        public DD()
            : base()
        {

        }
    }
}
