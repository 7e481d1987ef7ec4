/*
 * Subclasses Ext.Net.SliderField with no added members, and gives it toolbox markup and an icon.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// SupportsEventValidation marks the control as taking part in ASP.NET postback event
    /// validation.
    /// </summary>
    [Description(" ")]
    [Meta]
    [ToolboxData("<{0}:SliderField runat=\"server\" />")]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.SliderField), "Build.Resources.ToolboxIcons.SliderField.bmp")]
    [SupportsEventValidation()]
    [Designer(typeof(EmptyDesigner))]
    public class SliderField : Ext.Net.SliderField
    {
    }
}
