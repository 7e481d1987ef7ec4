/*
 * Adds a beforerender client event to the column listener set and appends it to the serialized
 * config options through ListenerJsonConverter. The listener object is created on the first read
 * of BeforeRender.
 */
using System.ComponentModel;
using System.Drawing.Design;
using Ext.Net;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace VALRELIO.Runtime.WebControls
{
    public class ProgressColumnListeners : ColumnListeners
    {
        /// <summary>
        /// The handler's single argument is named data and declared as ProgressColumn, with "this"
        /// given as the attribute's extra value.
        /// </summary>
        [Description("Fires when a column is moved.")]
        [NotifyParentProperty(true)]
        [ListenerArgument(0, "data", typeof(ProgressColumn), "this")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [ConfigOption("beforerender", typeof(ListenerJsonConverter))]
        public virtual ComponentListener BeforeRender
        {
            get
            {
                if (this.beforeRender == null) this.beforeRender = new ComponentListener();
                return this.beforeRender;
            }
        }
        public ComponentListener beforeRender;


        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // The base options are kept and beforeRender is added under its lower-case JSON
                // name; reading BeforeRender here creates the listener if it is still null.
                var options = base.ConfigOptions;

                // IMPORTANT: Do not remove, because can not normally serialize property with "ComponentListener"
                options.Add("beforeRender", new ConfigOption("beforeRender", new SerializationOptions("beforerender", typeof(ListenerJsonConverter)), null, this.BeforeRender));

                return options;
            }
        }
    }
}
