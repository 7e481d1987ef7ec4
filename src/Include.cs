/*
 * A page include that names a file to bring into the page, with a Mode that selects how it is
 * included. Both values live in ViewState and are emitted as config options, Mode in lower case.
 */
using System.ComponentModel;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    [Meta]
    public class Include : PageInclude
    {

        [Category("Include")]
        [DefaultValue("")]
        [Description(" ")]
        [NotifyParentProperty(true)]
        [ConfigOption]
        public virtual string FileName
        {
            get
            {
                return (string)this.ViewState["FileName"] ?? "";
            }
            set
            {
                this.ViewState["FileName"] = value;
            }
        }

        [Category("Include")]
        [DefaultValue(IncludeModeType.Script)]
        [Description(" ")]
        [NotifyParentProperty(true)]
        [ConfigOption(JsonMode.ToLower)]
        public virtual IncludeModeType Mode
        {
            get
            {
                // ViewState stores values as object; a missing entry falls back to Script,
                // matching the DefaultValue attribute, and a stored value is unboxed to the enum.
                object includeMode = this.ViewState["Mode"];
                if (includeMode != null)
                {
                    return (IncludeModeType)includeMode;
                }
                return IncludeModeType.Script;
            }
            set
            {
                this.ViewState["Mode"] = value;
            }
        }
    }
}
