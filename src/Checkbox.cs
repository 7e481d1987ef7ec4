/*
 * Subclasses Ext.Net's Checkbox with design-time and page-framework metadata and no new members.
 * The attributes make CheckedChanged the default event and parse inner markup as properties rather
 * than child controls.
 */
using System.ComponentModel;
using VALRELIO.Runtime.WebControls;
using Ext.Net;
using Newtonsoft.Json;
using System.Drawing;
using System.Web.UI;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Validators read Text while ControlValueProperty reports Checked, so the two attributes name
    /// different properties.
    /// </summary>
    [Description(" ")]
    [Meta]
    [ToolboxData("<{0}:Checkbox runat=\"server\" />")]
    [ToolboxBitmap(typeof(Checkbox), "Build.Resources.ToolboxIcons.Checkbox.bmp")]
    [Designer(typeof(CheckboxDesigner))]
    [DefaultEvent("CheckedChanged")]
    [DefaultProperty("Text")]
    [ValidationProperty("Text")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [ControlValueProperty("Checked")]   
    [SupportsEventValidation]
    public class Checkbox : Ext.Net.Checkbox
    {
        public Checkbox() : base() { }
    }
}
