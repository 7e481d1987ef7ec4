/*
 * Subclasses Ext.Net.TextArea with no added members. Its attributes make Text the default,
 * validated and control value property and TextChanged the default event, and they give it
 * TextAreaDesigner for design time.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// ValidationProperty("Text") is the value ASP.NET validators read when they check this
    /// control.
    /// </summary>
    [Description(" ")]
    [Meta]
    [DefaultProperty("Text")]
    [DefaultEvent("TextChanged")]
    [ValidationProperty("Text")]
    [ControlValueProperty("Text")]
    [ToolboxData("<{0}:TextArea runat=\"server\" />")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.TextArea), "Build.Resources.ToolboxIcons.TextArea.bmp")]
    [SupportsEventValidation()]
    [Designer(typeof(TextAreaDesigner))]
    public class TextArea : Ext.Net.TextArea
    {        
    }
}
