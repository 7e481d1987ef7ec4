using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Base of the platform's own client components (actions, rules, data context, states). The
    /// client class is created from InstanceOf and ConfigOptions; items held by a container are
    /// written inside the container's config.
    /// </summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    [Description("")]
    public abstract class ValrelioComponent : Observable
    {
        /// <summary>
        /// The page's manager.
        /// </summary>
        [Browsable(false)]
        public virtual ResourceManager ResourceManager
        {
            get
            {
                return Ext.Net.ResourceManager.GetInstance(this.Page) as ResourceManager;
            }
        }

        /// <summary>
        /// When true, an item container keeps only the last item added.
        /// </summary>
        [Browsable(false)]
        protected virtual bool SingleItemMode
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// An added item joins this control's children, so it takes part in the page life cycle.
        /// </summary>
        protected virtual void AfterItemAdd(Observable item)
        {
            this.Controls.Add(item);
        }

        protected virtual void AfterItemRemove(Observable item)
        {
            this.Controls.Remove(item);
        }
    }
}
