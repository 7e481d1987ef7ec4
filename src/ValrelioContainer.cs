/*
 * Generic base for components that hold a typed list of child components. It creates the items
 * collection on first use, connects the collection's add and remove events to overridable hooks,
 * and adds the items to the config options through a dedicated JSON converter. The non-generic
 * IItems view returns the same collection. DefaultType names the item type unless a value is
 * stored in view state.
 */
namespace VALRELIO.Runtime.WebControls
{
    using Ext.Net;
    using System.Collections;
    using System.ComponentModel;
    using System.Web.UI;
    using System.Xml.Serialization;

    [Description(" "), Meta]
    public abstract class ValrelioContainer<T> : ValrelioComponent, IItems where T: ValrelioComponent
    {
        /// <summary>
        /// Backing field for Items. It stays null until the Items getter first runs.
        /// </summary>
        private ItemsCollection<T> items;

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), XmlIgnore, Newtonsoft.Json.JsonIgnore, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Ext.Net.ConfigOptionsCollection ConfigOptions
        {
            get
            {
                Ext.Net.ConfigOptionsCollection configOptions = base.ConfigOptions;
                // The items are serialized with ItemCollectionJsonConverter against a null
                // default. Reading Items here creates the collection if it does not exist yet.
                configOptions.Add("items", new Ext.Net.ConfigOption("items", new Ext.Net.SerializationOptions("items", typeof(ItemCollectionJsonConverter)), null, this.Items));
                return configOptions;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), ReadOnly(true), EditorBrowsable(EditorBrowsableState.Never)]
        public virtual string DefaultType
        {
            get
            {
                // Falls back to the simple name of T. For example, Rules is a
                // ValrelioContainer<Rule>, so its default is "Rule".
                return (string) base.ViewState["DefaultType"] ?? typeof(T).Name;
            }
            set
            {
                base.ViewState["DefaultType"] = value;
            }
        }

        IList IItems.ItemsList
        {
            get
            {
                // Returns the Items instance itself, so the lazy creation and event wiring happen
                // whichever path is used first.
                return this.Items;
            }
        }

        [ViewStateMember, Category("8. Container"), Description(""), PersistenceMode(PersistenceMode.InnerProperty)]
        public virtual ItemsCollection<T> Items
        {
            get
            {
                if (this.items == null)
                {
                    this.items = new ItemsCollection<T>();
                    this.items.BeforeItemAdd += new ItemsCollection<T>.BeforeItemAddHandler(this.BeforeItemAdd);
                    this.items.AfterItemAdd += new ItemsCollection<T>.AfterItemAddHandler(this.AfterItemAdd);
                    this.items.AfterItemRemove += new ItemsCollection<T>.AfterItemRemoveHandler(this.AfterItemRemove);
                    // SingleItemMode is copied only when the collection is created. Later changes
                    // to the container's setting are not passed on by this getter.
                    this.items.SingleItemMode = this.SingleItemMode;
                }
                return this.items;
            }
        }

        [Description("")]
        protected virtual void BeforeItemAdd(T item)
        {
        }
    }
}
