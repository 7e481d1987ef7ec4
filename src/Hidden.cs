/*
 * Subclasses Ext.Net's Hidden field, marking it as a non-visual control. Text is its default,
 * validation and control-value property, and ValueChanged is its default event. It adds no runtime
 * members.
 */
using System.ComponentModel;
using Ext.Net;
using System.Web.UI;
using System.Drawing;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    [ToolboxData("<{0}:Hidden runat=\"server\" />")]
    [ToolboxBitmap(typeof(Hidden), "Build.Resources.ToolboxIcons.Hidden.bmp")]
    [Designer(typeof(HiddenFieldDesigner))]
    [DefaultProperty("Text")]
    [DefaultEvent("ValueChanged")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [ValidationProperty("Text")]
    [ControlValueProperty("Text")]
    [SupportsEventValidation]
    [NonVisualControl]
    public class Hidden : Ext.Net.Hidden
    {
        public Hidden() : base() { }
    }
}
