/*
 * Stores one sort order, a field and a direction, in view state and appends both to the inherited
 * config options as "field" and "direction".
 */
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// A sort order of a query plan: the field and its direction.
    /// </summary>
    [Description("")]
    public class Order : StateManagedItem
    {
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string Field
        {
            // An unset or null entry reads as "", so Field is never null.
            get { return (ViewState["Field"] as string) ?? ""; }
            set { ViewState["Field"] = value; }
        }

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string Direction
        {
            // Direction is any string; nothing here limits it to particular values, and an unset
            // direction is written as "".
            get { return (ViewState["Direction"] as string) ?? ""; }
            set { ViewState["Direction"] = value; }
        }

        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection list = base.ConfigOptions;
                // Field goes in before direction, after whatever base.ConfigOptions already holds.
                // Both "" defaults match the properties' DefaultValue attributes.
                list.Add("field", new ConfigOption("field", new SerializationOptions("field"), "", this.Field));
                list.Add("direction", new ConfigOption("direction", new SerializationOptions("direction"), "", this.Direction));
                return list;
            }
        }
    }
}
