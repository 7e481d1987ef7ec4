/*
 * Extends the trigger field's client-side listener set with four upload and delete events:
 * beforeupload, upload, beforedelete and afterdelete. Each listener is a ComponentListener created
 * on first read and held in a private field, so its getter never returns null and repeated reads
 * return the same instance. The ConfigOptions override appends an entry for each of the four
 * listeners to the options gathered by the base class, each serialized through
 * ListenerJsonConverter, so they reach the client configuration along with the inherited ones.
 */
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    public class ImageFieldListeners : TriggerFieldListeners
    {
        /// <summary>
        /// Backs BeforeUpload and stays null until the getter first runs.
        /// </summary>
        private ComponentListener beforeUpload;

        /// <summary>
        /// The ListenerArgument attributes declare the client handler's parameters in order: e at
        /// index 0 and result at index 1.
        /// </summary>
        [Description(" ")]
        [NotifyParentProperty(true)]
        [ListenerArgument(0, "e", typeof(object))]
        [ListenerArgument(1, "result", typeof(object))]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [ConfigOption("beforeupload", typeof(ListenerJsonConverter))]
        public virtual ComponentListener BeforeUpload
        {
            get
            {
                // There is no setter, so markup and code configure the returned instance instead
                // of assigning a new one.
                if (this.beforeUpload == null) this.beforeUpload = new ComponentListener();
                return this.beforeUpload;
            }
        }

        private ComponentListener upload;

        [Description(" ")]
        [NotifyParentProperty(true)]
        [ListenerArgument(0, "e", typeof(object))]
        [ListenerArgument(1, "result", typeof(object))]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [ConfigOption("upload", typeof(ListenerJsonConverter))]
        public virtual ComponentListener Upload
        {
            get
            {
                if (this.upload == null) this.upload = new ComponentListener();
                return this.upload;
            }
        }
        private ComponentListener beforeDelete;

        /// <summary>
        /// The beforedelete handler receives a single argument, named file.
        /// </summary>
        [Description(" ")]
        [NotifyParentProperty(true)]
        [ListenerArgument(0, "file", typeof(object))]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [ConfigOption("beforedelete", typeof(ListenerJsonConverter))]
        public virtual ComponentListener BeforeDelete
        {
            get
            {
                if (this.beforeDelete == null) this.beforeDelete = new ComponentListener();
                return this.beforeDelete;
            }
        }

        private ComponentListener afterDelete;

        /// <summary>
        /// The afterdelete handler receives only result.
        /// </summary>
        [Description(" ")]
        [NotifyParentProperty(true)]
        [ListenerArgument(0, "result", typeof(object))]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [ConfigOption("afterdelete", typeof(ListenerJsonConverter))]
        public virtual ComponentListener AfterDelete
        {
            get
            {
                if (this.afterDelete == null) this.afterDelete = new ComponentListener();
                return this.afterDelete;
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
                // Starting from the base collection keeps the inherited trigger field listeners in
                // the output; the four declared here are added to it.
                var options = base.ConfigOptions;

                // IMPORTANT: Do not remove, because can not normally serialize property with "Listener"
                options.Add("beforeUpload", new ConfigOption("beforeUpload", new SerializationOptions("beforeupload", typeof(ListenerJsonConverter)), null, this.BeforeUpload));
                options.Add("upload", new ConfigOption("upload", new SerializationOptions("upload", typeof(ListenerJsonConverter)), null, this.Upload));
                options.Add("beforeDelete", new ConfigOption("beforeDelete", new SerializationOptions("beforeDelete", typeof(ListenerJsonConverter)), null, this.BeforeDelete));
                options.Add("afterDelete", new ConfigOption("afterDelete", new SerializationOptions("afterdelete", typeof(ListenerJsonConverter)), null, this.AfterDelete));

                // Every Add above reads a property getter, so after ConfigOptions has been read
                // once all four listeners exist, even if none was configured.
                return options;
            }
        }
    }
}
