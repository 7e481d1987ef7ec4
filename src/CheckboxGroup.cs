/*
 * Extends the Ext.Net checkbox group so its client config carries two extra values: an enum type
 * name kept in ViewState, and an enum items string that the page's ResourceManager supplies for
 * that name. ConfigOptions takes the base options and appends both each time it is read, so
 * EnumType must be set before the config is built for EnumItems to hold anything. The client
 * control is created as Ext.ux.form.ValrelioCheckboxGroup with xtype gtpcheckboxgroup.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Ext.Net;
using VALRELIO.Runtime.WebUI;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Xml.Serialization;
using Ext.Net.Utilities;

namespace VALRELIO.Runtime.WebControls
{
    [PersistChildren(false)]
    [SupportsEventValidation]
    [Meta()]
    [ToolboxData("<{0}:CheckboxGroup runat=\"server\" />")]
    [Designer(typeof(EmptyDesigner))]
    [Designer(typeof(EmptyDesigner))]
    [ToolboxBitmap(typeof(CheckboxGroup), "Build.Resources.ToolboxIcons.CheckboxGroup.bmp")]
    [Description(" ")]
    [DefaultProperty("Text")]
    [ValidationProperty("Text")]
    [ControlValueProperty("Text")]
    [ParseChildren(true)]
    public class CheckboxGroup : Ext.Net.CheckboxGroup
    {
        #region 文档属性

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

        [Browsable(false)]

        [EditorBrowsable(EditorBrowsableState.Never)]

        [XmlIgnore]

        [JsonIgnore]

        public override ConfigOptionsCollection ConfigOptions // overridden to hide it from html markup
        {
            get
            {
                ConfigOptionsCollection baseOptions = base.ConfigOptions;
                // The current EnumType is paired with "" as its default, which is also what the
                // getter returns when nothing was stored.
                baseOptions.Add("enumType", new ConfigOption("enumType", new SerializationOptions("enumType"), "", this.EnumType));
                // Unlike enumType, this value goes through JsonMode.ToString. Reading EnumItems
                // here triggers the ResourceManager lookup on every build of the config.
                baseOptions.Add("enumItems", new ConfigOption("enumItems", new SerializationOptions("enumItems",JsonMode.ToString), "", this.EnumItems));

                return baseOptions;
            }
        }
        [Description("")]
       
        [Category("0.About")]
        public override string InstanceOf { get { return "Ext.ux.form.ValrelioCheckboxGroup"; } }

        [Category("0.About"), Description("")]
        public override string XType { get { return "gtpcheckboxgroup"; } }

        [ConfigOption()]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Description("")]
        [Category("1.CheckboxGroup")]
        [Meta]

        public virtual string EnumType
        {
            get
            {
                // A missing ViewState entry reads as "", never null, so the emptiness check in
                // EnumItems covers both the unset and the explicitly empty cases.
                object o = this.ViewState["EnumType"];
                return (o == null ? "" : (string)o);
            }

            set
            {
                this.ViewState["EnumType"] = value;
            }
        }

        #endregion

        #region 平台属性

        [ConfigOption()]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Description("")]
        [Category("1.CheckboxGroup")]
        [Meta]

        public virtual string EnumItems
        {
            // Read-only and derived: there is no setter, and the value is recomputed from EnumType
            // on every read instead of being stored.
            get
            {
                string enumItems = string.Empty;
                // With EnumType "" the ResourceManager is never consulted and the result is "".
                // With a non-empty EnumType the returned string comes straight from
                // GetCheckBoxGroupData.
                if (!string.IsNullOrEmpty(EnumType))
                {
                    enumItems = (ResourceManager as ResourceManager).GetCheckBoxGroupData(EnumType);
                }
                return enumItems;
            }
        }
    }
    #endregion
}
