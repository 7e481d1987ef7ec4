using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Represents a image button control.
    /// </summary>
    [Meta]
    [ToolboxData("<{0}:ImageButton runat=\"server\" />")]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.ImageButton), "Build.Resources.ToolboxIcons.ImageButton.bmp")]
    [Description(" ")]
    [DefaultProperty("ImageUrl")]
    [DefaultEvent("Click")]
    [Designer(typeof(EmptyDesigner))]
    public class ImageButton : Ext.Net.ImageButton
    {
    }
}
