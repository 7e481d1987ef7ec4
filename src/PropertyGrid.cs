using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Represents a PropertyGrid control.
    /// </summary>
    [Description(" ")]
    [Meta]
    [ToolboxData("<{0}:PropertyGrid runat=\"server\"></{0}:PropertyGrid>")]
    [Designer(typeof(EmptyDesigner))]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.PropertyGrid), "Build.Resources.ToolboxIcons.GridPanel.bmp")]
    public class PropertyGrid : Ext.Net.PropertyGrid
    {
    }
}
