/*
 * Defines a constraint rule carrying two strings, a handler and its arguments, and sends them to
 * the client with the base rule's options. Both strings live in view state under their own keys.
 * The ConfigOptions getter appends them under lower-case keys to the collection the base class
 * builds. InstanceOf and XType return fixed client-side names that ignore any state.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;

using Ext.Net;
using Newtonsoft.Json;
using VALRELIO.Runtime.WebUI;
using VALRELIO.Runtime.Metadata;

namespace VALRELIO.Runtime.WebControls
{
    [MetaAttribute]
    [Description("自定义验证规则。")]
    public class CustomRule : ConstraintRule
    {
        #region Properties

        /// <summary>
        /// handler
        /// </summary>
        [Category("3.CustomRule")]
        [Description("执行方法")]
        [ConfigOption]
        [MetaAttribute]
        [NotifyParentPropertyAttribute(true)]
        [DefaultValue("")]
        public string Handler
        {
            // An unset key reads as the empty string rather than null, which matches both the
            // DefaultValue attribute and the default passed to ConfigOption below.
            get { return (String)ViewState["Handler"] ?? ""; }
            set { ViewState["Handler"] = value; }
        }

        /// <summary>
        /// argument
        /// </summary>
        [Category("3.CustomRule")]
        [Description("入参")]
        [ConfigOption]
        [MetaAttribute]
        [NotifyParentPropertyAttribute(true)]
        [DefaultValue("")]
        public string Arguments
        {
            get { return (String)ViewState["Arguments"] ?? ""; }
            set { ViewState["Arguments"] = value; }
        }

        /// <summary>
        /// 客户端类名
        /// </summary>
        [Description("")]
        [Category("0.About")]
        public override string InstanceOf
        {
            get
            {
                // A constant, so every CustomRule instance reports the same client class name
                // whatever its Handler or Arguments hold.
                return "Valrelio.net.rule.CustomRule";
            }
        }


        [Description("")]
        [Category("0.About")]
        public override string XType
        {
            get
            {
                return "customrule";
            }
        }
        #endregion

        #region API
        [JsonIgnore]
        [Browsable(false)]
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // Each read starts from the base collection and adds handler and arguments with
                // their current values, so a change to either property shows up on the next read.
                // Each entry is passed the empty string as its default.
                ConfigOptionsCollection configOptions = base.ConfigOptions;
                configOptions.Add("handler", new ConfigOption("handler", new SerializationOptions("handler"), "", Handler));
                configOptions.Add("arguments", new ConfigOption("arguments", new SerializationOptions("arguments"), "", Arguments));
                return configOptions;
            }
        }
        #endregion

    }
}
