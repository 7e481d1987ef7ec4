using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// A named client state and the settings it applies.
    /// </summary>
    [Description("")]
    public class State : StateManagedItem
    {
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string Name
        {
            get { return (ViewState["Name"] as string) ?? ""; }
            set { ViewState["Name"] = value; }
        }

        private StateItemCollection items;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public virtual StateItemCollection Items
        {
            get
            {
                if (items == null)
                {
                    items = new StateItemCollection();
                    items.Parent = this;
                }

                return items;
            }
        }

        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection list = base.ConfigOptions;
                list.Add("name", new ConfigOption("name", new SerializationOptions("name"), "", this.Name));
                list.Add("items", new ConfigOption("items", new SerializationOptions("items", JsonMode.UnrollCollection), null, this.Items));
                return list;
            }
        }
    }
}
