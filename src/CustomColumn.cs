/*
 * Defines CustomColumn, a ValrelioColumn with the fixed xtype customcolumn. It adds one extra
 * Format string that is stored in ViewState and emitted under the format key.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Newtonsoft.Json;

using Ext.Net;



namespace VALRELIO.Runtime.WebControls   
{
    [Description("")]
    [Meta]
    public class CustomColumn : ValrelioColumn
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

                // The default passed here is null, not the empty string used by the other files,
                // to match what the Format getter returns when unset.
                configOptions.Add("format", new ConfigOption("format", new SerializationOptions("format"), null, this.Format));
                return configOptions;
            }
        }
        
        [Description("")]
        public CustomColumn() : base()
        {
        }

        [ConfigOption("xtype")]
        [DefaultValue("")]
        [Description("")]
        public override string XType
        {
            get
            {
                return "customcolumn";
            }
        }

        #region Properties
            
        [Category("2. CustomColumn")]
        [ConfigOption]
        [DefaultValue(null)]
        [Description(" ")]
        [Meta]
        public virtual string Format
        {
            get
            {
                // This getter has no fallback, unlike the other string properties in these files:
                // an unset Format reads as null, so callers must handle null.
                return (string)ViewState["Format"];
            }
            set
            {
                ViewState["Format"] = value;
            }
        }
        
        #endregion Properties
    }
}
