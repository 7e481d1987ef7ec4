using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    ///  TriggerField
    /// </summary>
    [DefaultProperty("Text")]
    [Meta]
    [ToolboxData("<{0}:TriggerField runat=\"server\"></{0}:TriggerField>")]
    [ToolboxBitmap(typeof(TriggerField), "Build.Resources.ToolboxIcons.TriggerField.bmp")]
    [Description(" ")]
    [ValidationProperty("Text")]
    [ControlValueProperty("Text")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [SupportsEventValidation]
    [Designer(typeof(EmptyDesigner))]
    public class TriggerField : Ext.Net.TriggerField
    {
    }
}
