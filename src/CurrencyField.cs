/*
 * Number field rendered on the client as Ext.ux.form.CurrencyField (xtype currencyfield), adding
 * four formatting settings: a currency symbol, whether to group thousands, the separator text and
 * whether decimals are always shown. Each setting is stored in ViewState and read back with its
 * own fallback when absent. ConfigOptions starts from the NumberField options and appends all four
 * on every read, each with a default value beside it.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using Ext.Net;
using VALRELIO.Runtime.WebUI;
using Newtonsoft.Json;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    ///  CurrencyField
    /// </summary>
    [Meta]
    [DefaultProperty("Text")]
    [ValidationProperty("Text")]
    [Description(" ")]
    [ToolboxData("<{0}:CurrencyField runat=\"server\"></{0}:CurrencyField>")]
    [ToolboxBitmap(typeof(EnumField), "Build.Resources.ToolboxIcons.CurrencyField.bmp")]
    [ControlValueProperty("Text")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [SupportsEventValidation]
    [Designer(typeof(EmptyDesigner))]
    public class CurrencyField : VALRELIO.Runtime.WebControls.NumberField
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
                
                // The defaults given here match the getters' fallbacks for currencySymbol,
                // useThousandSeparator and alwaysDisplayDecimals. For thousandSeparator the
                // default given is "", while its getter falls back to ",".
                baseOptions.Add("currencySymbol", new ConfigOption("currencySymbol", null, "", this.CurrencySymbol));
                baseOptions.Add("useThousandSeparator", new ConfigOption("useThousandSeparator", null, true, this.UseThousandSeparator));
                baseOptions.Add("thousandSeparator", new ConfigOption("thousandSeparator", null, "", this.ThousandSeparator));
                baseOptions.Add("alwaysDisplayDecimals", new ConfigOption("alwaysDisplayDecimals", null, false, this.AlwaysDisplayDecimals));
                return baseOptions;
            }
        }

        [Category("0.CurrencyField")]
        [Description("")]
        public override string InstanceOf { get { return "Ext.ux.form.CurrencyField"; } }

        [Category("0.CurrencyField")]
        [Description("")]
        public override string XType { get { return "currencyfield"; } }
       
        #endregion

        #region 平台属性

        [ConfigOption]
        [Meta]
        [Description(" ")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Category("6. CurrencyField")]
 
 
        public virtual string CurrencySymbol
        {
            get
            {
                // Getter and setter both use the ViewState key CurrencySymbo, so stored values
                // round-trip; unset reads as "".
                object o = this.ViewState["CurrencySymbo"];
                return (o == null ? "" : (string)o);
            }

            set
            {
                this.ViewState["CurrencySymbo"] = value;
            }
        }

        [Description(" ")]
  
        [Category("6. CurrencyField")]
        [ConfigOption]
        [Meta]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        public virtual bool UseThousandSeparator
        {
            get
            {
                // Unset means true, so grouping is on until the property is set to false; only a
                // stored false turns it off.
                if (this.ViewState["UseThousandSeparator"] == null)
                {
                    return true;
                }
                return (bool)this.ViewState["UseThousandSeparator"];
            }

            set
            {
                this.ViewState["UseThousandSeparator"] = value;
            }
        }

        [Meta]
        [ConfigOption]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Description(" ")]
 
        [Category("6. CurrencyField")]

        public virtual string ThousandSeparator
        {
            get
            {
                object o = this.ViewState["ThousandSeparator"];
                // Unset reads as a comma. Storing "" is kept as "", so assigning an empty string
                // removes the separator instead of restoring the comma.
                return (o == null ? "," : (string)o);
            }

            set
            {
                this.ViewState["ThousandSeparator"] = value;
            }
        }
    
        [Category("6. CurrencyField")]
        [Description(" ")]
        [ConfigOption]
        [NotifyParentProperty(false)]
        [DefaultValue(false)]

        [Meta]
        public virtual bool AlwaysDisplayDecimals
        {
            get
            {
                // Unset reads as false, so decimals are shown only always once this is set to
                // true.
                if (this.ViewState["AlwaysDisplayDecimals"] == null)
                {
                    return false;
                }
                return (bool)this.ViewState["AlwaysDisplayDecimals"];
            }

            set
            {
                this.ViewState["AlwaysDisplayDecimals"] = value;
            }
        }
    }
    #endregion
}
