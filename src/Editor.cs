/*
 * Subclasses Ext.Net's Editor so it appears in the toolbox with its own icon and an empty
 * designer. It adds no runtime members.
 */
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;
using VALRELIO.Runtime.WebControls;
using Newtonsoft.Json;
using System.Drawing;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    [ToolboxData("<{0}:Editor runat=\"server\" />")]
    [ToolboxBitmap(typeof(Editor), "Build.Resources.ToolboxIcons.Editor.bmp")]
    [Designer(typeof(EmptyDesigner))]
    public class Editor : Ext.Net.Editor
    {
        public Editor()
            : base()
        {
        }
    }
}
