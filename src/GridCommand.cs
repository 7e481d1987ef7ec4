/*
 * Adds an Action string to the Ext.Net grid command. The value is kept in ViewState and sent to
 * the client as action, on top of every option the base command already produces.
 */
using System;
using System.Web.UI;
using System.ComponentModel;
using Ext.Net;
using Ext.Net.Utilities;
using System.Xml.Serialization;
using Newtonsoft.Json;
using VALRELIO.Services.Identification.Context;

namespace VALRELIO.Runtime.WebControls
{
    [Meta]
    [Description(" ")]
    public class GridCommand
        : Ext.Net.GridCommand
    {
        #region Properties
        [Category("15 TbButton")]
        [Description("")]
        [DefaultValue("")]
        [Meta]
        [ConfigOption]
        [NotifyParentProperty(true)]
        public virtual string Action
        {
            get
            {
                // The cast gives null for a missing key, and the coalesce turns that into an empty
                // string, so callers never see null.
                return (string)ViewState["Action"] ?? "";
            }
            set
            {
                ViewState["Action"] = value;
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
                // Empty string is passed as the default, which is the same value the getter
                // returns when Action was never set.
                configOptions.Add("action", new ConfigOption("action", new SerializationOptions("action"), "", this.Action));

                return configOptions;
            }
        }
        #endregion
    }
}
