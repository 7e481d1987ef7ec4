/*
 * Subclasses Ext.Net's ColorPalette to add toolbox markup, an embedded icon and an empty designer.
 * SelectionChanged is the default event, and Value serves as the default, validation and
 * control-value property.
 */
using System.ComponentModel;
using VALRELIO.Runtime.WebControls;
using Ext.Net;
using System.Web.UI;
using Newtonsoft.Json;
using System.Drawing;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// ParseChildren(true) with PersistChildren(false) makes inner markup set properties instead of
    /// becoming child controls.
    /// </summary>
    [Description(" ")]
    [Meta]
    [ToolboxData("<{0}:ColorPalette runat=\"server\"></{0}:ColorPalette>")]
    [ToolboxBitmap(typeof(ColorPalette), "Build.Resources.ToolboxIcons.ColorPalette.bmp")]
    [Designer(typeof(EmptyDesigner))]
    [DefaultEvent("SelectionChanged")]
    [DefaultProperty("Value")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [ValidationProperty("Value")]
    [ControlValueProperty("Value")]
    [SupportsEventValidation]
    public class ColorPalette : Ext.Net.ColorPalette
    {
        public ColorPalette() : base() { }
    }
}
