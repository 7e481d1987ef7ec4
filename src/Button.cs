/*
 * Defines a Button that extends Ext.Net.Button with an Action string kept in ViewState. It also
 * adds a handler entry built from the inherited Handler property, serialized through
 * HandlerJsonConverter. All other behaviour, including the DirectClick default event and the Text
 * default property, comes from the base control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.ComponentModel.Design;
using System.Xml.Serialization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Newtonsoft.Json;

using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
    [System.Drawing.ToolboxBitmap(typeof(Button), "Build.Resources.ToolboxIcons.Button.bmp")]
    [ToolboxData("<{0}:Button runat=\"server\" Text=\"Submit\" Action=\"\" />")]
    [Description(" ")]
    [DefaultEvent("DirectClick")]
    [Designer(typeof(ButtonDesigner))]
    [DefaultProperty("Text")]
    [Meta]
	public class Button : Ext.Net.Button
    {
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlIgnore]
        [JsonIgnore]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                var configOptions = base.ConfigOptions;
                // Handler is not declared in this class; its value comes from Ext.Net.Button. It
                // is written with the same converter that Action uses for its handler.
                configOptions.Add("handler", new ConfigOption("handler", new SerializationOptions("handler", typeof(HandlerJsonConverter)), "", this.Handler));

                configOptions.Add("action", new ConfigOption("action", new SerializationOptions("action"), "", this.Action));

                return configOptions;
            }
        }
        #region Properties

        [Category("5. Button")]
        [DefaultValue("")]
        [Description(" ")]
        [ConfigOption]
        [NotifyParentProperty(true)]
        [Meta]
        public virtual string Action
        {
            get
            {
                object v = ViewState["Action"];

                // An unset Action reads as an empty string, which matches the default given to the
                // action entry.
                return (v == null) ? "" : (string)v;
            }
            set
            {
                ViewState["Action"] = value;
            }
        }

        #endregion Properties
    }
}
