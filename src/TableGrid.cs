/*
 * Subclasses Ext.Net.TableGrid with no added members, and gives it toolbox markup, an icon and
 * metadata attributes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using Ext.Net;

using Parameter = Ext.Net.Parameter;
using ConfigOption = Ext.Net.ConfigOptionAttribute;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// When the control is dropped from the toolbox, the {0} in the toolbox markup becomes the
    /// page's tag prefix.
    /// </summary>
    [Meta]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.TableGrid), "Build.Resources.ToolboxIcons.TableGrid.bmp")]
    [Description(" ")]
    [ToolboxData("<{0}:TableGrid runat=\"server\"></{0}:TableGrid>")]
    public class TableGrid : Ext.Net.TableGrid   
    {
    }
}
