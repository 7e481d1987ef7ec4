/*
 * A state-managed item that holds a dictionary identifier, DictID, kept in ViewState and exposed
 * as a config option.
 */
using System.ComponentModel;
using System.Security.Policy;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    [Meta]
    public class Dictionary : StateManagedItem
    {
        [Category("Dictionary")]
        [DefaultValue("")]
        [Description(" ")]
        [NotifyParentProperty(true)]
        [ConfigOption]
        public virtual string DictID
        {
            get
            {
                // An unset or null ViewState entry reads back as an empty string, so callers never
                // get null.
                return (string)this.ViewState["DictID"] ?? "";
            }
            set
            {
                this.ViewState["DictID"] = value;
            }
        }
    }
}
