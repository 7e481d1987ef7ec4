/*
 * Extends the Ext.Net grid column with a lazily created ColumnRenderer and adds that renderer to
 * the column's serialized config options under the key "renderer", using RendererJsonConverter.
 * The ConfigOptions getter reads Renderer, so building the options creates an empty renderer if
 * none was set.
 */
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;
using System.Security.Permissions;

namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    public class Column : Ext.Net.Column
    {
        private ColumnRenderer renderer;

        /// <summary>Sends this Renderer in place of the hidden base one.</summary>
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection options = base.ConfigOptions;
                // Passes null as the default value and the Renderer instance as the value;
                // this.Renderer never yields null here because its getter creates the object on
                // demand.
                options.Add("renderer", new ConfigOption("renderer", new SerializationOptions(typeof(RendererJsonConverter)), null, this.Renderer));
                return options;
            }
        }

        [Category("2. ValrelioColumn")]
        [DefaultValue(null)]
        [Description("(optional) A function used to generate HTML markup for a cell given the ValrelioColumn's data value. If not specified, the default renderer uses the raw data value.")]
        [Meta]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [ConfigOption(typeof(RendererJsonConverter))]
        [ViewStateMember]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ColumnRenderer Renderer
        {
            get
            {
                if (this.renderer == null)
                {
                    this.renderer = new ColumnRenderer();
                }

                return this.renderer;
            }
            set
            {
                this.renderer = value;
            }
        }
    }
}
