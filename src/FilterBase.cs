/*
 * Gives every filter condition a negation flag, IsNot, and adds it to the client config under the
 * name isNot. The flag is kept in ViewState, so it survives postbacks. Subclasses inherit both the
 * property and the way it is serialized.
 */
using System.Web.UI;
using System.ComponentModel;
using Ext.Net;
using System.Xml.Serialization;
using Newtonsoft.Json;
using VALRELIO.Services.Identification.Context;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// 过滤条件的基类
    /// </summary>
    [Description("")]
    [Meta]
    public abstract class FilterBase
        : StateManagedItem
    {
        #region Properties

        [Category("FilterBase")]
        [Description(" ")]
        [DefaultValue(false)]
        [ConfigOption]
        [NotifyParentProperty(true)]
        public virtual bool IsNot
        {
            get
            {
                // A missing key reads as false, so a filter stays un-negated until IsNot is
                // assigned.
                object value = ViewState["IsNot"];

                return (value == null ? false : (bool)value);
            }
            set
            {
                ViewState["IsNot"] = value;
            }
        }

        #endregion

        #region Hidden properties

        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlIgnore]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection configOptions = base.ConfigOptions;
                // Appended to the options the base class already built; false is passed as the
                // default, next to the current value.
                configOptions.Add("isNot", new ConfigOption("isNot", new SerializationOptions("isNot"), false, this.IsNot));

                return configOptions;
            }
        }
        #endregion
    }
}
