/*
 * Defines an abstract page include that carries a LibraryName in ViewState and emits it as a
 * config option. Four empty subclasses, for script, action, rule and function libraries, differ
 * from it and from each other only by their type.
 */
using System.ComponentModel;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    public abstract class BaseLibrary: PageInclude
    {
        [Category("Library")]
        [DefaultValue("")]
        [Description(" ")]
        [NotifyParentProperty(true)]
        [ConfigOption]
        public virtual string LibraryName
        {
            get
            {
                // A missing or null value reads back as an empty string.
                return (string)this.ViewState["LibraryName"] ?? "";
            }
            set
            {
                this.ViewState["LibraryName"] = value;
            }
        }
    }

    [Description("")]
    [Meta]
    public class ScriptLibrary : BaseLibrary
    {
    }

    [Description("")]
    [Meta]
    public class ActionLibrary : BaseLibrary
    {
    }

    [Description("")]
    [Meta]
    public class RuleLibrary : BaseLibrary
    {
    }

    [Description("")]
    [Meta]
    public class FunctionLibrary : BaseLibrary
    {
    }
}
