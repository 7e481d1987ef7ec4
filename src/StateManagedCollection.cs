/*
 * Wraps the Ext.Net state-managed collection so that items added through Insert, Add or AddRange
 * take on the collection's Parent when one is set. PageDictionaries is a concrete collection of
 * Dictionary items built on it.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace VALRELIO.Runtime.WebControls
{
    public abstract class StateManagedCollection<T> : Ext.Net.StateManagedCollection<T> where T : StateManagedItem
    {

        /// <summary>
        /// Assigned only from within this assembly; while it is null, added items keep whatever
        /// Parent they already had.
        /// </summary>
        private StateManagedItem parent;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Description(" ")]
        public StateManagedItem Parent
        {
            get
            {
                return this.parent;
            }
            // Setting Parent does not update items already in the collection; only later Insert,
            // Add and AddRange calls pass it on.
            internal set
            {
                this.parent = value;
            }
        }

        [Description("")]
        public override void Insert(int index, T item)
        {
            // The base insert runs first, so if it throws, the item's Parent is left unchanged.
            base.Insert(index, item);

            if (this.Parent != null)
            {
                item.Parent = this.Parent;
            }
        }

        [Description("")]
        public override void Add(T item)
        {
            base.Add(item);

            if (this.Parent != null)
            {
                item.Parent = this.Parent;
            }
        }

        [Description("")]
        public override void AddRange(IEnumerable<T> collection)
        {
            // The sequence is read once into a list, so Parent is assigned to the items stored.
            List<T> items = new List<T>(collection);
            base.AddRange(items);

            if (this.Parent != null)
            {
                foreach (T item in items)
                {
                    item.Parent = this.Parent;
                }
            }
        }

    }

    [Description("")]
    public class PageDictionaries : StateManagedCollection<Dictionary>
    {
    }
}
