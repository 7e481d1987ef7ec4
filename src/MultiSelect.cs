using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

using Ext.Net;

using Parameter = Ext.Net.Parameter;
using ConfigOption = Ext.Net.ConfigOptionAttribute;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Represents a multi select control.
    /// </summary>
    [Description(" ")]
    [Meta]
    [ToolboxData("<{0}:MultiSelect runat=\"server\"></{0}:MultiSelect>")]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.MultiSelect), "Build.Resources.ToolboxIcons.MultiSelect.bmp")]
    [ParseChildren(true), PersistChildren(false)]
    [Designer(typeof(EmptyDesigner))]
    public class MultiSelect : Ext.Net.MultiSelect
    {
        
    }
}
