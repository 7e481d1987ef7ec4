using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Represents the Ext.Net.Radio control.
    /// </summary>
    [Description(" ")]
    [Meta]
    [ToolboxData("<{0}:Radio runat=\"server\" />")]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.Radio), "Build.Resources.ToolboxIcons.Radio.bmp")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [DefaultProperty("Text")]
    [DefaultEvent("CheckedChanged")]
    [ValidationProperty("Text")]
    [ControlValueProperty("Checked")]
    [Designer(typeof(RadioDesigner))]
    [SupportsEventValidation()]
    public class Radio : Ext.Net.Radio
    {
    }
}
