/*
 * Extends the trigger field's listener set with five client events for a lookup field: before and
 * after a lookup, before and after a delete, and a text change. Each is a ComponentListener
 * created on first read, held in a private field and exposed without a setter, so the getter
 * always returns the same non-null instance. The ConfigOptions override adds all five to the base
 * collection with ListenerJsonConverter, which puts them into the client configuration.
 */
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    public class LookupFieldListeners : TriggerFieldListeners
    {
        /// <summary>
        /// Backs BeforeLookup and is created on the first read of that property.
        /// </summary>
        private ComponentListener beforeLookup;

        /// <summary>
        /// The handler takes one argument, named opt.
        /// </summary>
        [Description(" ")]
        [NotifyParentProperty(true)]
        [ListenerArgument(0, "opt", typeof(object))]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [ConfigOption("beforeselect", typeof(ListenerJsonConverter))]
        public virtual ComponentListener BeforeLookup
        {
            get
            {
                if (this.beforeLookup == null) this.beforeLookup = new ComponentListener();
                return this.beforeLookup;
            }
        }

        private ComponentListener afterLookup;

        /// <summary>
        /// The afterlookup handler receives one argument, named data.
        /// </summary>
        [Description(" ")]
        [NotifyParentProperty(true)]
        [ListenerArgument(0, "data", typeof(object))]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [ConfigOption("afterlookup", typeof(ListenerJsonConverter))]
        public virtual ComponentListener AfterLookup
        {
            get
            {
                if (this.afterLookup == null) this.afterLookup = new ComponentListener();
                return this.afterLookup;
            }
        }

        private ComponentListener beforeDelete;

        /// <summary>
        /// Both delete events pass a single argument, named index.
        /// </summary>
        [Description(" ")]
        [NotifyParentProperty(true)]
        [ListenerArgument(0, "index", typeof(object))]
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

        [Description(" ")]
        [NotifyParentProperty(true)]
        [ListenerArgument(0, "index", typeof(object))]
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

        private ComponentListener textChange;

        /// <summary>
        /// Unlike the other listeners here, TextChange has no ListenerArgument attribute, so no
        /// handler parameters are declared for it.
        /// </summary>
        [Description(" ")]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [ConfigOption("textchange", typeof(ListenerJsonConverter))]
        public virtual ComponentListener TextChange
        {
            get
            {
                if (this.textChange == null) this.textChange = new ComponentListener();
                return this.textChange;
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
                // Building on base.ConfigOptions keeps the inherited trigger field listeners in
                // the result; the five entries below are appended to it.
                var options = base.ConfigOptions;

                // IMPORTANT: Do not remove, because can not normally serialize property with "ComponentListener"
                options.Add("beforeLookup", new ConfigOption("beforeLookup", new SerializationOptions("beforelookup", typeof(ListenerJsonConverter)), null, this.BeforeLookup));
                // In each entry the collection key is the camel-case name, while the name given to
                // SerializationOptions is all lower case.
                options.Add("afterLookup", new ConfigOption("afterLookup", new SerializationOptions("afterlookup", typeof(ListenerJsonConverter)), null, this.AfterLookup));
                options.Add("beforeDelete", new ConfigOption("beforeDelete", new SerializationOptions("beforedelete", typeof(ListenerJsonConverter)), null, this.BeforeDelete));
                options.Add("afterDelete", new ConfigOption("afterDelete", new SerializationOptions("afterdelete", typeof(ListenerJsonConverter)), null, this.AfterDelete));
                options.Add("textChange", new ConfigOption("textChange", new SerializationOptions("textchange", typeof(ListenerJsonConverter)), null, this.TextChange));

                // Each Add reads a property getter, so after the options are built all five
                // listener objects exist, even when none was configured in markup.
                return options;
            }
        }
    }
}
