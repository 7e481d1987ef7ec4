using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Represents a image control.
    /// </summary>
    [ToolboxData("<{0}:Image runat=\"server\" />")]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.Image), "Build.Resources.ToolboxIcons.Image.bmp")]
    [Description(" ")]
    [Designer(typeof(EmptyDesigner))]
    [Meta]
    public class Image : Ext.Net.Image
    {
        
    }
}
