/*
 * Adds two ViewState-backed strings, PropertyAlias and Prompt, to a rule's inherited client
 * config. ConfigOptions writes them under the keys "propertyAlias" and "prompt". Either one reads
 * as an empty string when it is unset.
 */
using System.ComponentModel;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Base of the validation rules: the property alias the rule checks and the prompt shown when
    /// it fails. Subclasses build their default prompt from the Validation messages.
    /// </summary>
    [Description("")]
    [Meta]
    public abstract class ConstraintRule : Rule
    {
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // Starts from the inherited options, so these two entries are added beside the
                // base rule's entries rather than replacing them.
                ConfigOptionsCollection configOptions = base.ConfigOptions;
                configOptions.Add("propertyAlias", new ConfigOption("propertyAlias", new SerializationOptions("propertyAlias"), "", this.PropertyAlias));
                configOptions.Add("prompt", new ConfigOption("prompt", new SerializationOptions("prompt"), "", this.Prompt));
                return configOptions;
            }
        }

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Meta]
        public virtual string PropertyAlias
        {
            get
            {
                // A missing or null ViewState entry falls back to "", so callers and ConfigOptions
                // never get null. The same holds for Prompt.
                return (string)this.ViewState["PropertyAlias"] ?? "";
            }
            set
            {
                this.ViewState["PropertyAlias"] = value;
            }
        }

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Meta]
        public virtual string Prompt
        {
            get
            {
                return (string)this.ViewState["Prompt"] ?? "";
            }
            set
            {
                this.ViewState["Prompt"] = value;
            }
        }
    }
}
