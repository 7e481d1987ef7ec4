/*
 * Subclasses Ext.Net's DropDownField with toolbox markup and an icon. Text is its default,
 * validation and control-value property, and inner markup is parsed as properties. Nothing else is
 * added.
 */
using System.ComponentModel;

using Ext.Net;
using System.Web.UI;
using System.Drawing;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    [Meta]
    [Description(" ")]
    [ToolboxData("<{0}:DropDownField runat=\"server\" />")]
    [ToolboxBitmap(typeof(DropDownField), "Build.Resources.ToolboxIcons.DropDownField.bmp")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [SupportsEventValidation]
    [ControlValueProperty("Text")]
    [ValidationProperty("Text")]
    [DefaultProperty("Text")]
    public class DropDownField : Ext.Net.DropDownField
    {
        public DropDownField() : base() { }
    }
}
