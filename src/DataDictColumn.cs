/*
 * Grid column of xtype datadictcolumn that passes two extra settings to the client: a display
 * field name and a dictionary id. Both are ViewState-backed and are appended to the ValrelioColumn
 * config options on each read of ConfigOptions.
 */
using System.ComponentModel;
using System.Linq;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using Ext.Net;
using VALRELIO.Runtime.WebUI;
using Newtonsoft.Json;
using Ext.Net.Utilities;
using Newtonsoft.Json.Converters;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// DataDictColumn
    /// </summary>
    public class DataDictColumn : VALRELIO.Runtime.WebControls.ValrelioColumn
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
                // The null default matches DisplayField's getter, which returns null when nothing
                // was stored.
                baseOptions.Add("displayField", new ConfigOption("displayField", new SerializationOptions("displayField"), null, this.DisplayField));
                // DictID is paired with "", which is also its getter's fallback when unset.
                baseOptions.Add("dictID", new ConfigOption("dictID", new SerializationOptions("dictID"), "", this.DictID));
  
                return baseOptions;
            }
        }

        /// <summary>
        /// The ConfigOptionAttribute publishes this constant under the xtype key.
        /// </summary>
        [ConfigOptionAttribute("xtype")]
        [DefaultValue("")]
        [Description("")]
        public override string XType { get { return "datadictcolumn"; } }
        #endregion

        #region 平台属性
        [DefaultValue(null)]
        [ConfigOption()]
        [Meta]
        [Description(" ")]
        [Category("2. DataDictColumn")]

        public virtual string DisplayField
        {
            get
            {
                // No fallback here: unset gives null, unlike DictID, and the string cast accepts
                // null without throwing.
                return (string)this.ViewState["DisplayField"];
            }

            set
            {
                this.ViewState["DisplayField"] = value;
            }
        }

        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Meta]
        [Description(" ")]
        [Category("7. DictField")]
        [ConfigOption]

        public virtual string DictID
        {
            get
            {
                // Unset reads as "", never null.
                object o = this.ViewState["DictID"];
                return (o == null ? "" : (string)o);
            }

            set
            {
                this.ViewState["DictID"] = value;
            }
        }
        #endregion
    }
}
