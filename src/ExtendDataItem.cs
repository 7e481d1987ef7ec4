/*
 * Stores one name/value pair in view state and adds both to the config options that
 * base.ConfigOptions returns, under the keys "name" and "value".
 */
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// A name/value pair that the page sends in the manager's extendData.
    /// </summary>
    [Description("")]
    public class ExtendDataItem : StateManagedItem
    {
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string Name
        {
            // A missing or non-string view state entry reads as "", so Name is never null; setting
            // null stores null, which reads back as "".
            get { return (ViewState["Name"] as string) ?? ""; }
            set { ViewState["Name"] = value; }
        }

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string Value
        {
            get { return (ViewState["Value"] as string) ?? ""; }
            set { ViewState["Value"] = value; }
        }

        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection list = base.ConfigOptions;
                // The third argument, "", is the option's default and matches the property's
                // DefaultValue attribute.
                list.Add("name", new ConfigOption("name", new SerializationOptions("name"), "", this.Name));
                list.Add("value", new ConfigOption("value", new SerializationOptions("value"), "", this.Value));
                return list;
            }
        }
    }
}
