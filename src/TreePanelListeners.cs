/*
 * Adds an initloader client event to the Ext.Net tree panel listeners. The event is backed by a
 * ComponentListener created on first read and is appended to the serialized config options with
 * ListenerJsonConverter.
 */
using System.ComponentModel;
using System.Drawing.Design;
using Ext.Net;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace VALRELIO.Runtime.WebControls
{
    public class TreePanelListeners : Ext.Net.TreePanelListeners
    {
        /// <summary>
        /// The handler receives the tree panel as its single argument, named tree.
        /// </summary>
        [Description("Fires when tree Component is initialed")]
        [NotifyParentProperty(true)]
        [ListenerArgument(0, "tree", typeof(TreePanel))]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [ConfigOption("initloader", typeof(ListenerJsonConverter))]
        public virtual ComponentListener InitLoader
        {
            get
            {
                if (this.initLoader == null) this.initLoader = new ComponentListener();
                return this.initLoader;
            }
        }
        /// <summary>
        /// Declared after the property that uses it; it stays null until InitLoader is first read.
        /// </summary>
        private ComponentListener initLoader;


        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // Extends the base collection rather than replacing it, so the inherited tree
                // panel listeners are still serialized; reading InitLoader below creates the
                // listener if needed.
                var options = base.ConfigOptions;

                // IMPORTANT: Do not remove, because can not normally serialize property with "ComponentListener"
                options.Add("initLoader", new ConfigOption("initLoader", new SerializationOptions("initloader", typeof(ListenerJsonConverter)), null, this.InitLoader));

                return options;
            }
        }
    }
}
