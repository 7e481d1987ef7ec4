/*
 * Abstract grid column that extends the Column in this namespace with hyperlink options, a summary
 * type, a summary renderer and its own renderer. The object-valued settings are created on first
 * read, so their getters never return null, while SummaryType lives in ViewState. The
 * ConfigOptions override takes the options built by the base classes and adds four entries, which
 * is how these settings reach the client configuration. The other part of this partial class
 * copies the column's DataIndex into new editor fields.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;
using Ext.Net.Utilities;
using Newtonsoft.Json;

namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    public abstract partial class ValrelioColumn : Column
    {
        [XmlIgnore]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // Starting from the options gathered by the base classes means the inherited
                // column settings are still sent.
                ConfigOptionsCollection configOptions = base.ConfigOptions;

                // Hyperlink options are serialized in JsonMode.Array; summaryType is written in
                // lower case, with SummaryType.None as its default value.
                configOptions.Add("hyperLinkOptions", new ConfigOption("hyperLinkOptions", new SerializationOptions("hyperLinkOptions", JsonMode.Array), null, this.HyperLinkOptions));
                configOptions.Add("summaryType", new ConfigOption("summaryType", new SerializationOptions(JsonMode.ToLower), SummaryType.None, this.SummaryType));
                configOptions.Add("summaryRenderer", new ConfigOption("summaryRenderer", new SerializationOptions(typeof(RendererJsonConverter)), null, this.SummaryRenderer));
                // This entry reads the Renderer declared in this class, not the one declared in
                // Column.
                configOptions.Add("renderer", new ConfigOption("renderer", new SerializationOptions(typeof(RendererJsonConverter)), null, this.Renderer));

                return configOptions;
            }
        }

        /// <summary>
        /// Created on the first read of HyperLinkOptions; there is no setter, so callers configure
        /// the returned instance.
        /// </summary>
        private HyperLinkOptions hyperLinkOptions;

        
        [Description(" ")]
        [NotifyParentProperty(true)]
        [Meta]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [ViewStateMember]
        public HyperLinkOptions HyperLinkOptions
        {
            get
            {
                if (this.hyperLinkOptions == null)
                {
                    this.hyperLinkOptions = new HyperLinkOptions();
                    this.hyperLinkOptions.Parent = null;
                }

                return this.hyperLinkOptions;
            }
        }

        
        [Category("ValrelioColumn")]
        [DefaultValue(SummaryType.None)]
        [Description(" ")]
        [NotifyParentProperty(true)]
        [ConfigOption(JsonMode.ToLower)]
        public virtual SummaryType SummaryType
        {
            get
            {
                // An unset entry reads as SummaryType.None, matching the declared default; a
                // stored value is unboxed back to the enum.
                var t = this.ViewState["SummaryType"];
                return (t == null ? SummaryType.None : (SummaryType)t);
            }
            set
            {
                this.ViewState["SummaryType"] = value;
            }
        }

        /// <summary>
        /// Created on first read; assigning null through the setter makes the next read return a
        /// fresh Renderer.
        /// </summary>
        private Renderer summaryRenderer;

        [Category("ValrelioColumn")]
        [DefaultValue(null)]
        [Description("")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [ConfigOption(typeof(RendererJsonConverter))]
        [ViewStateMember]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public virtual Renderer SummaryRenderer
        {
            get
            {
                if (this.summaryRenderer == null)
                {
                    this.summaryRenderer = new Renderer();
                }
                return this.summaryRenderer;
            }
            set
            {
                this.summaryRenderer = value;
            }
        }

        /// <summary>
        /// Separate from the renderer field in Column; this class keeps its own ColumnRenderer,
        /// created on first read.
        /// </summary>
        private ColumnRenderer renderer;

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
                // Never returns null: after Renderer is set to null, the next read creates a new,
                // empty ColumnRenderer.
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
