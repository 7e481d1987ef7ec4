using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Client events of a data source: before it loads and after it has loaded.
    /// </summary>
    [Description("")]
    public class DataSourceListeners : StateManagedItem
    {
        private ComponentListener beforeLoad;

        [NotifyParentProperty(true)]
        [ListenerArgument(0, "dataSource", typeof(object))]
        [ListenerArgument(1, "options", typeof(object))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public virtual ComponentListener BeforeLoad
        {
            get
            {
                if (this.beforeLoad == null) this.beforeLoad = new ComponentListener();
                return this.beforeLoad;
            }
        }

        private ComponentListener load;

        [NotifyParentProperty(true)]
        [ListenerArgument(0, "dataSource", typeof(object))]
        [ListenerArgument(1, "records", typeof(object))]
        [ListenerArgument(2, "options", typeof(object))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public virtual ComponentListener Load
        {
            get
            {
                if (this.load == null) this.load = new ComponentListener();
                return this.load;
            }
        }

        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                var options = base.ConfigOptions;
                options.Add("beforeLoad", new ConfigOption("beforeLoad", new SerializationOptions("beforeload", typeof(ListenerJsonConverter)), null, this.BeforeLoad));
                options.Add("load", new ConfigOption("load", new SerializationOptions("load", typeof(ListenerJsonConverter)), null, this.Load));
                return options;
            }
        }
    }
}
