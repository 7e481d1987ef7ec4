/*
 * Subclasses Ext.Net's DatePicker and adds two options that are kept in ViewState and sent to the
 * client through ConfigOptions: a flag and a buffer time in milliseconds. Each getter supplies a
 * fallback when nothing is stored. ConfigOptions appends both values to the inherited list with
 * the same defaults, so the client sees whatever the server last stored.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using VALRELIO.Runtime.WebControls;
using Ext.Net;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{  
    [Meta]
    [ToolboxData("<{0}:DatePicker runat=\"server\" />")]
    [ToolboxBitmap(typeof(DatePicker), "Build.Resources.ToolboxIcons.DatePicker.bmp")]
    [Designer(typeof(DatePickerDesigner))]
    [DefaultEvent("SelectionChanged")]
    [DefaultProperty("SelectedDate")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [ValidationProperty("SelectedDate")]
    [ControlValueProperty("SelectedDate")]
    [SupportsEventValidation]
    [Description(" ")]
    public class DatePicker : Ext.Net.DatePicker
    {
        [Meta]
        [DefaultValue(false)]
        [Category("4. DatePicker")]
        [Description("当年、月发生改变的时候，是否触发select事件")]
        [ConfigOption]
        public virtual bool SelectOnChanged
        {
            get
            {
                object obj = this.ViewState["SelectOnChanged"];

                // A missing entry yields false, matching DefaultValue(false) and the default given
                // in ConfigOptions.
                return ((obj != null) && ((bool)obj));
            }
            set
            {
                ViewState["SelectOnChanged"] = value;
            }
        }
        [Meta]
        [DefaultValue(300)]
        [Category("4. DatePicker")]
        [Description("选择事件触发的缓存时间，只在selectOnChanged为true时起作用，单位为毫秒")]
        [ConfigOption]
        public virtual int SelectBuffer
        {
            get
            {
                object obj = this.ViewState["SelectBuffer"];

                // An unset entry yields 300. Any stored int is returned as is; there is no range
                // check, so 0 or negative values pass through.
                return ((obj != null) ? (int)obj : 300);
            }
            set
            {
                ViewState["SelectBuffer"] = value;
            }
        } 


        [Browsable(false)]
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [JsonIgnore]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // Both entries are built on each read from the current property values.
                ConfigOptionsCollection props = base.ConfigOptions;
                props.Add("selectOnChanged", new ConfigOption("selectOnChanged", null, false, SelectOnChanged));
                props.Add("selectBuffer", new ConfigOption("selectBuffer", null, 300, SelectBuffer));
                return props;
            }
        }
    }
}
