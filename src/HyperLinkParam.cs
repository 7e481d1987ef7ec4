/*
 * Stores a single name/value pair in ViewState, and both getters return an empty string when their
 * key is absent. ConfigOptions adds the two values to the base entries as name and value. Each
 * uses an empty-string default, so an unset part matches its default.
 */
using System;
using System.ComponentModel;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
	[Meta]
	[Description("")]
	public class HyperLinkParam : StateManagedItem
	{
        [ConfigOption]
        [DefaultValue("")]
        [Description(" ")]
        [Category("HyperLinkParam")]
        [Meta]
        public virtual String Name
        {
            get { return (ViewState["Name"] as String) ?? ""; }
            set { ViewState["Name"] = value; }
        }

        [ConfigOption]
        [DefaultValue("")]
        [Description(" ")]
        [Category("HyperLinkParam")]
        [Meta]
        public virtual String Value
        {
            get { return (ViewState["Value"] as String) ?? ""; }
            set { ViewState["Value"] = value; }
        }

        [Browsable(false)]
        [Newtonsoft.Json.JsonIgnore()]
        [System.Xml.Serialization.XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // Extends the list returned by the base class instead of building a new
                // collection, so inherited entries are kept.
                ConfigOptionsCollection list = base.ConfigOptions;

                list.Add("name", new ConfigOption("name", new SerializationOptions("name"), "", this.Name));
                list.Add("value", new ConfigOption("value", new SerializationOptions("value"), "", this.Value));

                return list;
            }
        }
	}
}
