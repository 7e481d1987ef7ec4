/*
 * Extends Ext.Net's Toolbar with a ButtonAlign property kept in ViewState that falls back to Left.
 * ConfigOptions appends it to the inherited list, serialized in lower case. CommandToolbar derives
 * from this class and overrides both members to fall back to Right instead.
 */
using System;
using System.ComponentModel;

using Ext.Net;
using System.Web.UI;
using System.Drawing;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    [Meta]
    [ToolboxData("<{0}:Toolbar runat=\"server\"><Items></Items></{0}:Toolbar>")]
    [ToolboxBitmap(typeof(Toolbar), "Build.Resources.ToolboxIcons.Toolbar.bmp")]
    [Designer(typeof(EmptyDesigner))]
    [Description(" ")]
    public class Toolbar : Ext.Net.Toolbar
    {
        /// <summary> 
        /// 获取配置项集合
        /// </summary> 
        [Browsable(false)]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection props = base.ConfigOptions;
                // The default given here, Left, matches the getter's fallback.
                props.Add("buttonAlign", new ConfigOption("buttonAlign", new SerializationOptions(JsonMode.ToLower), ButtonAlignType.Left, this.ButtonAlign));
                return props;
            }
        }
        [Category("4. CommandToolbar")]
        [Description(" ")]
        [DefaultValue(ButtonAlignType.Left)]
        [ConfigOption(JsonMode.ToLower)]
        [NotifyParentProperty(true)]
        public virtual ButtonAlignType ButtonAlign
        {
            get
            {
                // The ViewState key is shared with CommandToolbar's override, so a stored value
                // reads the same from either class.
                object obj = this.ViewState["ButtonAlign"];
                if (obj != null)
                {
                    return (ButtonAlignType)obj;
                }
                // An unset entry yields Left. The cast assumes only ButtonAlignType values are
                // ever stored.
                return ButtonAlignType.Left;
            }
            set
            {
                // base.ViewState is the same bag the getter reads, so setting Right here makes the
                // getter return Right.
                base.ViewState["ButtonAlign"] = value;
            }
        }
    }
}
