/*
 * Keeps a filter's Name and Field in view state and appends them as "name" and "field" to the
 * config options inherited from FilterBase. They join whatever the base getter already returns.
 */
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// A query plan filter on one field; QueryPlans registers it as "DataSource#Name" for the field's enum lookups.
    /// </summary>
    [Description("")]
    public class Filter : FilterBase
    {
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string Name
        {
            // An unset or null entry reads as "", so a filter with no name is written with name ""
            // and not null.
            get { return (ViewState["Name"] as string) ?? ""; }
            set { ViewState["Name"] = value; }
        }

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string Field
        {
            get { return (ViewState["Field"] as string) ?? ""; }
            set { ViewState["Field"] = value; }
        }

        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection list = base.ConfigOptions;
                // Both options are added after the entries the base getter put in the list. Each
                // empty-string default matches the property's DefaultValue attribute.
                list.Add("name", new ConfigOption("name", new SerializationOptions("name"), "", this.Name));
                list.Add("field", new ConfigOption("field", new SerializationOptions("field"), "", this.Field));
                return list;
            }
        }
    }
}
