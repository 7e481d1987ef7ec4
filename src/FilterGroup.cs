/*
 * Nests filters. Items is a FilterCollection of FilterBase, and FilterGroup is itself a
 * FilterBase, so groups can hold groups to any depth, and each group writes its children under
 * "items".
 */
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Filters grouped under one filter; QueryPlans walks its Items for the leaf filters.
    /// </summary>
    [Description("")]
    public class FilterGroup : FilterBase
    {
        private FilterCollection items;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public virtual FilterCollection Items
        {
            get
            {
                // The collection is created on first read and given this group as Parent. Items
                // never returns null, and later reads return the same collection.
                if (items == null)
                {
                    items = new FilterCollection();
                    items.Parent = this;
                }

                return items;
            }
        }

        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection list = base.ConfigOptions;
                // UnrollCollection writes the collection's entries as the "items" value. The
                // option's default is null.
                list.Add("items", new ConfigOption("items", new SerializationOptions("items", JsonMode.UnrollCollection), null, this.Items));
                return list;
            }
        }
    }
}
