/*
 * Subclasses Ext.Net.TemplateColumn and hides its Renderer with a new property of the same type.
 * The ConfigOptions override takes the base options and adds a renderer entry whose value comes
 * from this property and is serialized with RendererJsonConverter. The getter creates a
 * ColumnRenderer on first read, so building the options always yields a non-null renderer value.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Web.UI;

using Ext.Net;

using Parameter = Ext.Net.Parameter;

namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    public class TemplateColumn : Ext.Net.TemplateColumn
    {
        /// <summary>
        /// Backing field for Renderer; it stays null until the getter runs or a value is assigned.
        /// </summary>
        private ColumnRenderer renderer;

        /// <summary>Sends this Renderer in place of the hidden base one.</summary>
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection options = base.ConfigOptions;
                // The option's default is null, and its value comes from this class's Renderer,
                // not from the base property it hides.
                options.Add("renderer", new ConfigOption("renderer", new SerializationOptions(typeof(RendererJsonConverter)), null, this.Renderer));
                return options;
            }
        }

        /// <summary>
        /// Get or sets an custom renderer object.
        /// </summary>
        [Description("(optional) A function used to generate HTML markup for a cell given the ValrelioColumn's data value. If not specified, the default renderer uses the raw data value.")]
        [ConfigOption(typeof(RendererJsonConverter))]
        [DefaultValue(null)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("2. ValrelioColumn")]
        [ViewStateMember()]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Meta]
        public new ColumnRenderer Renderer
        {
            get
            {
                // Created on first read; ConfigOptions reads it.
                if (renderer == null)
                {
                    renderer = new ColumnRenderer();
                }

                return renderer;
            }

            set
            {
                // Assigning null is allowed, but the next read puts a fresh ColumnRenderer in its
                // place, so readers never get null.
                renderer = value;
            }
        }
    }
}
