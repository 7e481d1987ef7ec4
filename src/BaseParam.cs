/*
 * Defines BaseParam, an abstract state-managed item holding a name and a value string, both kept
 * in ViewState and emitted as the name and value entries. Neither getter can return null: an unset
 * or null entry comes back as an empty string. Subclasses inherit both properties and can extend
 * the entry list by calling this ConfigOptions override first.
 */
using System.ComponentModel;
using Ext.Net;
using System.Xml.Serialization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Newtonsoft.Json;

namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    [Meta]
    public abstract class BaseParam : StateManagedItem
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
                // The entries added here follow whatever StateManagedItem already supplies. Each
                // uses an empty-string default that matches its getter's fallback.
                var configOptions = base.ConfigOptions;

                configOptions.Add("name", new ConfigOption("name", new SerializationOptions("name"), "", this.Name));
				configOptions.Add("value", new ConfigOption("value", new SerializationOptions("value"), "", this.Value));
				return configOptions;
            }
        }

        #region Properties

        [Category("BaseParam")]
        [DefaultValue("")]
        [Description(" ")]
        [ConfigOption ]
        [NotifyParentProperty(true)]
        public virtual string Name
        {
            get
            {
                object v = ViewState["Name"];

                return (v == null) ? "" : (string)v;
            }
            set
            {
                ViewState["Name"] = value;
            }
        }

        [Category("BaseParam")]
        [DefaultValue("")]
        [Description(" ")]
        [ConfigOption ]
        [NotifyParentProperty(true)]
        public virtual string Value
        {
            get
            {
                object v = ViewState["Value"];

                return (v == null) ? "" : (string)v;
            }
            set
            {
                ViewState["Value"] = value;
            }
        }

        #endregion Properties
    }
}
