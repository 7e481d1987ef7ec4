/*
 * Extends the Ext.Net date field with two ViewState-backed flags, ShowTime and UseFormat, both
 * false until set, which ConfigOptions appends to the base options as showTime and useFormat. The
 * Resources override takes the base resource list and adds the spinner extension's stylesheet, so
 * it is listed with the field's other resources.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Ext.Net;
using VALRELIO.Runtime.WebUI;
using Newtonsoft.Json;
using System.ComponentModel;

namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [ValidationProperty("SelectedDate")]
    [ControlValueProperty("SelectedDate")]
    [ToolboxBitmap(typeof(DateField), "Build.Resources.ToolboxIcons.DateField.bmp")]
    [ToolboxData("<{0}:DateField runat=\"server\" />")]
    [DefaultProperty("SelectedDate")]
    [DefaultEvent("SelectionChanged")]
    [Meta]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [SupportsEventValidation]
    [Designer(typeof(Ext.Net.DateFieldDesigner))]

    public class DateField : Ext.Net.DateField
    {
        #region 文档属性


        [Browsable(false)]

        [EditorBrowsable(EditorBrowsableState.Never)]

        [JsonIgnore]

        [System.Xml.Serialization.XmlIgnore]

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ConfigOptionsCollection ConfigOptions // overridden to hide it from html markup
        {
            get
            {
                ConfigOptionsCollection baseOptions = base.ConfigOptions;

                // Both flags are paired with false as their default, the same value their getters
                // return when nothing was stored.
                baseOptions.Add("showTime", new ConfigOption("showTime", new SerializationOptions("showTime"), false, this.ShowTime));
                baseOptions.Add("useFormat", new ConfigOption("useFormat", new SerializationOptions("useFormat"), false, this.UseFormat));
               
                return baseOptions;
            }
        }

        #endregion

        #region 平台属性


        [DefaultValue(false)]
        [Category("7. DateField")]
        [Description(" ")]
        [ConfigOption()]
        [Meta]
        [NotifyParentProperty(true)]

        public virtual bool ShowTime
        {
            get
            {
                // Unset reads as false; only an explicit true stored through the setter turns the
                // time part on.
                if (this.ViewState["ShowTime"] == null)
                {
                    return false;
                }
                return (bool)this.ViewState["ShowTime"];
            }

            set
            {
                this.ViewState["ShowTime"] = value;
            }
        }

        [NotifyParentProperty(true)]
        [Description(" ")]
        [Category("7. DateField")]
        [ConfigOption()]
        [Meta]
        [DefaultValue(false)]

        public virtual bool UseFormat
        {
            get
            {
                // Same rule as ShowTime: absent from ViewState means false.
                if (this.ViewState["UseFormat"] == null)
                {
                    return false;
                }
                return (bool)this.ViewState["UseFormat"];
            }

            set
            {
                this.ViewState["UseFormat"] = value;
            }
        }
        #endregion


        protected override List<ResourceItem> Resources
        {
            get
            {
                // The list returned by base.Resources is modified in place and then returned,
                // growing its capacity to fit the one extra item.
                List<ResourceItem> list = base.Resources;
                list.Capacity += 1;
                // The item refers to the SpinnerField type and names the spinner stylesheet twice:
                // first as an embedded resource, then as a path under the spinner extension.
                list.Add(new ClientStyleItem(typeof(SpinnerField), "Ext.Net.Build.Ext.Net.ux.extensions.spinner.css.spinner-embedded.css", "/ux/extensions/spinner/css/spinner.css"));

                return list;
            }
        }
    }
}
