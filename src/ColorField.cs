/*
 * Trigger field whose client instance is Ext.ux.form.ColorField (xtype colorfield), configured
 * with a colors string and an editable flag. Both values live in ViewState and are appended to the
 * base config options each time ConfigOptions is read. Editable is overridden so that false is
 * what gets sent unless it is set explicitly.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Ext.Net;
using VALRELIO.Runtime.WebUI;
using Newtonsoft.Json;
using System.ComponentModel.Design;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    ///  ColorField
    /// </summary>
    [Designer(typeof(EmptyDesigner))]
    [ToolboxData("<{0}:ColorField runat=\"server\"></{0}:ColorField>")]
    [ControlValueProperty("Text")]
    [PersistChildren(false)]
    [SupportsEventValidation]
    [Meta]
    [Description(" ")]
    [ParseChildren(true)]
    [ToolboxBitmap(typeof(ColorField), "Build.Resources.ToolboxIcons.ColorField.bmp")]
    [DefaultProperty("Text")]
    [ValidationProperty("Text")]
    public class ColorField : TriggerField
    {
        #region 文档属性
       
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlIgnore]
        [JsonIgnore]

        public override ConfigOptionsCollection ConfigOptions // override to hide it from html markup
        {
            get
            {
                ConfigOptionsCollection baseOptions = base.ConfigOptions;

                // The value comes from the override below, so an unset field yields false,
                // matching the false default given here.
                baseOptions.Add("editable", new ConfigOption("editable", null, false, this.Editable));
                // Colors is serialized with JsonMode.ToString; when nothing was set it is "",
                // equal to its default.
                baseOptions.Add("colors", new ConfigOption("colors", new SerializationOptions("colors",JsonMode.ToString), string.Empty, this.Colors));
                
                return baseOptions;
            }
        }
        [Description("")]
        public ColorField()
        {
            
        }

        /// <summary>
        /// Declared with new rather than override and with no setter, so through a ColorField
        /// reference ClientInitID is read-only, while a base-typed reference still reaches the base
        /// member.
        /// </summary>
        public new string ClientInitID
        {
            get
            {
                return base.ClientInitID;
            }
        }

        [Category("0. About"), Description("")]
        public override string XType { get { return "colorfield"; } }
        [DefaultValue(false)]
        public override bool Editable
        {
            get
            {
                // Unset reads as false; only a stored true makes this return true.
                object o = this.ViewState["Editable"];
                return (o != null && (bool)o);
            }

            set
            {
                this.ViewState["Editable"] = value;
            }
        }

        [Category("0. About"), Description("")]
        public override string InstanceOf { get { return "Ext.ux.form.ColorField"; } }
        #endregion

        #region 平台属性
       
        [Category("1. ColorField")]
        [Description(" ")]
        [ConfigOption()]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Meta]

        public virtual string Colors
        {
            get
            {
                // Unset reads as "", so an untouched field sends the empty default.
                object o = this.ViewState["Colors"];
                return (o == null ? "" : (string)o);
            }

            set
            {
                this.ViewState["Colors"] = value;
            }
        }
        #endregion
    }
}
