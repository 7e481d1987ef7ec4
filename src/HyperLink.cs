using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Represents a hyperlink control.
    /// </summary>
    [ToolboxData("<{0}:HyperLink runat=\"server\" Text=\"HyperLink\" />")]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.HyperLink), "Build.Resources.ToolboxIcons.HyperLink.bmp")]
    [Description(" ")]
    [Designer(typeof(EmptyDesigner))]
    [Meta]
    public class HyperLink : Ext.Net.HyperLink
    {
        
    }
}
