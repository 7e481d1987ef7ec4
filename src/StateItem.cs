using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// One setting of a state: the value a target's property takes.
    /// </summary>
    [Description("")]
    public class StateItem : StateManagedItem
    {
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string Target
        {
            get { return (ViewState["Target"] as string) ?? ""; }
            set { ViewState["Target"] = value; }
        }

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string Property
        {
            get { return (ViewState["Property"] as string) ?? ""; }
            set { ViewState["Property"] = value; }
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
                list.Add("target", new ConfigOption("target", new SerializationOptions("target"), "", this.Target));
                list.Add("property", new ConfigOption("property", new SerializationOptions("property"), "", this.Property));
                list.Add("value", new ConfigOption("value", new SerializationOptions("value"), "", this.Value));
                return list;
            }
        }
    }
}
