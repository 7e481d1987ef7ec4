/*
 * Extends the field listener set with two client events, ready and initialize, each backed by a
 * ComponentListener created on first read. The ConfigOptions override adds both to the base
 * options through ListenerJsonConverter, so they are serialized with the inherited field
 * listeners.
 */
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    public class WebEditorListeners : FieldListeners
    {
        /// <summary>
        /// Both listeners stay null until their property is first read, either from markup or while
        /// ConfigOptions is being built.
        /// </summary>
        private ComponentListener ready;
        private ComponentListener initialize;

        /// <summary>
        /// Both handlers take two arguments, w and e, with "webeditor" and "editor" given as the
        /// attributes' extra values.
        /// </summary>
        [Description(" ")]
        [NotifyParentProperty(true)]
        [ListenerArgument(0, "w", typeof(object), "webeditor")]
        [ListenerArgument(1, "e", typeof(object), "editor")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [ConfigOption("ready", typeof(ListenerJsonConverter))]
        public virtual ComponentListener Ready
        {
            get
            {
                if (this.ready == null) this.ready = new ComponentListener();
                return this.ready;
            }
        }

        [Description(" ")]
        [NotifyParentProperty(true)]
        [ListenerArgument(0, "w", typeof(object), "webeditor")]
        [ListenerArgument(1, "e", typeof(object), "editor")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [ConfigOption("initialize", typeof(ListenerJsonConverter))]
        public virtual ComponentListener Initialize
        {
            get
            {
                if (this.initialize == null) this.initialize = new ComponentListener();
                return this.initialize;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // Keeps the inherited listeners; for both entries added below, the collection key
                // and the JSON name are the same.
                var options = base.ConfigOptions;

                // IMPORTANT: Do not remove, because can not normally serialize property with "Listener"
                options.Add("ready", new ConfigOption("ready", new SerializationOptions("ready", typeof(ListenerJsonConverter)), null, this.Ready));
                options.Add("initialize", new ConfigOption("initialize", new SerializationOptions("initialize", typeof(ListenerJsonConverter)), null, this.Initialize));

                return options;
            }
        }
    }
}
