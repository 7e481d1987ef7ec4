/*
 * A page include that identifies a resource by its full name, stored in ViewState and emitted as a
 * config option.
 */
using System.ComponentModel;
using Ext.Net;
using System.Web;
using VALRELIO.Services.Identification.Context;

namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    [Meta]
    public class Resource : PageInclude
    {
        [Description(" ")]
        [Category("Resource")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ConfigOption]
        public virtual string ResourceFullName
        {
            get
            {
                // A missing or null entry reads back as an empty string.
                return (string)this.ViewState["ResourceFullName"] ?? "";
            }
            set
            {
                this.ViewState["ResourceFullName"] = value;
            }
        }
    }
}
