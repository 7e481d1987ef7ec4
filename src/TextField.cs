/*
 * Subclasses Ext.Net's TextField with design-time metadata: toolbox markup, an icon and the
 * TextField designer. Text is the default, validation and control-value property, and TextChanged
 * is the default event. Its ConfigOptions override adds nothing.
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
    [ToolboxData("<{0}:TextField runat=\"server\" />")]
    [ToolboxBitmap(typeof(TextField), "Build.Resources.ToolboxIcons.TextField.bmp")]
    [Designer(typeof(TextFieldDesigner))]
    [DefaultProperty("Text")]
    [DefaultEvent("TextChanged")]
    [ValidationProperty("Text")]
    [ControlValueProperty("Text")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [SupportsEventValidation]
    public class TextField : Ext.Net.TextField
    {
        [Browsable(false)]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // Passes the base list through unchanged, so the client receives exactly Ext.Net's
                // options.
                return base.ConfigOptions;
            }
        }       
    }
   
}
