/*
 * Extends BaseLookupMapping with a Type enum stored in ViewState and adds it to the inherited
 * client config entries under the key type. When unset, Type reads as
 * LookupInputMappingType.Entity, which is also the default passed to ConfigOptions, so an unset
 * type matches its default.
 */
using System;
using System.ComponentModel;
using Ext.Net;
using System.Xml;
using VALRELIO.Runtime.Common;

namespace VALRELIO.Runtime.WebControls
{
	[Description("")]
	[Meta]
	public class LookupInputMapping : BaseLookupMapping
	{
        [ConfigOption]
        [DefaultValue(LookupInputMappingType.Entity)]
        [NotifyParentProperty(true)]
        [Description(" ")]
        [Category("LookupInputMapping")]
        public virtual LookupInputMappingType Type
        {
            get {
                return (ViewState["Type"] != null) ? (LookupInputMappingType)ViewState["Type"] : LookupInputMappingType.Entity;
            }
            set { ViewState["Type"] = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        [Newtonsoft.Json.JsonIgnore()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection list = base.ConfigOptions;

                // JsonMode.ToString sends the enum member's name rather than its numeric value;
                // Entity is the value it is compared with.
                list.Add("type", new ConfigOption("type", new SerializationOptions(JsonMode.ToString), LookupInputMappingType.Entity, this.Type));

                return list;
            }
        }
	}
}
