// Stand-in for Ext.NET 1.x: the properties that hold the items of the product's thin wrappers
// (layout configs and items, readers, proxies, fields, params, tree nodes and loaders, header rows,
// calendar events, key bindings, tasks, triggers, commands), so that markup can nest them. Each
// holder is written into its owner's config: a list as an array, a single item as its config.
// Also the control of an anchor, a proxy's url, a loader's dataUrl and the script block of XScript.
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;

namespace Ext.Net
{
    /// <summary>A collection that holds at most one item and is written as that item's config.</summary>
    public class SingleConfigCollection<T> : SingleItemCollection<T>, IConfigurable where T : StateManagedItem
    {
        public ConfigOptionsCollection ConfigOptions
        {
            get { return this.Count > 0 ? this[0].ConfigOptions : new ConfigOptionsCollection(); }
        }
    }

    public partial class ContainerBase
    {
        private SingleConfigCollection<LayoutConfig> layoutConfig;

        [ConfigOption]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public SingleConfigCollection<LayoutConfig> LayoutConfig
        {
            get { return this.layoutConfig ?? (this.layoutConfig = new SingleConfigCollection<LayoutConfig>()); }
        }
    }

    public partial class ContainerLayout
    {
        private ItemsCollection<LayoutItem> items;

        /// <summary>The layout's anchors, rows, cells, columns or box items; an anchor's control joins the layout's children.</summary>
        [ConfigOption]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ItemsCollection<LayoutItem> Items
        {
            get
            {
                if (this.items == null)
                {
                    this.items = new ItemsCollection<LayoutItem>();
                    this.items.AfterItemAdd += item =>
                    {
                        Anchor anchor = item as Anchor;

                        if (anchor != null && anchor.Control != null)
                        {
                            this.Controls.Add(anchor.Control);
                        }
                    };
                }

                return this.items;
            }
        }
    }

    /// <summary>An anchor holds a single control, and is written as that control's config.</summary>
    public partial class Anchor : IParserAccessor
    {
        [Browsable(false)]
        public Component Control { get; private set; }

        public override ConfigOptionsCollection ConfigOptions
        {
            get { return this.Control != null ? this.Control.ConfigOptions : base.ConfigOptions; }
        }

        void IParserAccessor.AddParsedSubObject(object obj)
        {
            if (obj is Component)
            {
                this.Control = (Component)obj;
            }
        }
    }

    public partial class AnchorLayout
    {
        /// <summary>The layout's items under the name that the product's toolbox markup gives them.</summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ItemsCollection<LayoutItem> Anchors
        {
            get { return this.Items; }
        }
    }

    public partial class DataProxy
    {
        [ConfigOption]
        [DefaultValue("")]
        public string Url
        {
            get { return (string)this.ViewState["Url"] ?? ""; }
            set { this.ViewState["Url"] = value; }
        }
    }

    public partial class Store
    {
        private SingleConfigCollection<DataProxy> proxy;
        private ItemsCollection<Parameter> baseParams;

        [ConfigOption]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public SingleConfigCollection<DataProxy> Proxy
        {
            get { return this.proxy ?? (this.proxy = new SingleConfigCollection<DataProxy>()); }
        }

        [ConfigOption]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ItemsCollection<Parameter> BaseParams
        {
            get { return this.baseParams ?? (this.baseParams = new ItemsCollection<Parameter>()); }
        }
    }

    public partial class DataReader
    {
        private ItemsCollection<RecordField> fields;

        [ConfigOption]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ItemsCollection<RecordField> Fields
        {
            get { return this.fields ?? (this.fields = new ItemsCollection<RecordField>()); }
        }
    }

    public partial class PropertyGrid
    {
        private ItemsCollection<PropertyGridParameter> source;

        [ConfigOption]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ItemsCollection<PropertyGridParameter> Source
        {
            get { return this.source ?? (this.source = new ItemsCollection<PropertyGridParameter>()); }
        }
    }

    public partial class ListView
    {
        private ItemsCollection<ListViewColumn> columns;

        [ConfigOption]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ItemsCollection<ListViewColumn> Columns
        {
            get { return this.columns ?? (this.columns = new ItemsCollection<ListViewColumn>()); }
        }
    }

    public partial class GridView
    {
        private ItemsCollection<HeaderRow> headerRows;
        private ItemsCollection<HeaderGroupRow> headerGroupRows;

        [ConfigOption]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ItemsCollection<HeaderRow> HeaderRows
        {
            get { return this.headerRows ?? (this.headerRows = new ItemsCollection<HeaderRow>()); }
        }

        [ConfigOption]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ItemsCollection<HeaderGroupRow> HeaderGroupRows
        {
            get { return this.headerGroupRows ?? (this.headerGroupRows = new ItemsCollection<HeaderGroupRow>()); }
        }
    }

    public partial class HeaderRow
    {
        private ItemsCollection<HeaderColumn> columns;

        [ConfigOption]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ItemsCollection<HeaderColumn> Columns
        {
            get { return this.columns ?? (this.columns = new ItemsCollection<HeaderColumn>()); }
        }
    }

    public partial class TreePanelBase
    {
        private SingleConfigCollection<TreeNodeBase> root;

        [ConfigOption]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public SingleConfigCollection<TreeNodeBase> Root
        {
            get { return this.root ?? (this.root = new SingleConfigCollection<TreeNodeBase>()); }
        }
    }

    public partial class TreeNodeBase
    {
        private ItemsCollection<TreeNodeBase> nodes;
        private SingleConfigCollection<TreeNodeUIProvider> uiProvider;

        [ConfigOption("children")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ItemsCollection<TreeNodeBase> Nodes
        {
            get { return this.nodes ?? (this.nodes = new ItemsCollection<TreeNodeBase>()); }
        }

        [ConfigOption]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public SingleConfigCollection<TreeNodeUIProvider> UIProvider
        {
            get { return this.uiProvider ?? (this.uiProvider = new SingleConfigCollection<TreeNodeUIProvider>()); }
        }
    }

    public partial class TreeLoader
    {
        [ConfigOption]
        [DefaultValue("")]
        public string DataUrl
        {
            get { return (string)this.ViewState["DataUrl"] ?? ""; }
            set { this.ViewState["DataUrl"] = value; }
        }
    }

    public partial class AsyncTreeNode
    {
        private SingleConfigCollection<TreeLoader> loader;

        [ConfigOption]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public SingleConfigCollection<TreeLoader> Loader
        {
            get { return this.loader ?? (this.loader = new SingleConfigCollection<TreeLoader>()); }
        }
    }

    public partial class CalendarPanel
    {
        private ItemsCollection<Event> events;
        private ItemsCollection<Group> groups;

        [ConfigOption]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public new ItemsCollection<Event> Events
        {
            get { return this.events ?? (this.events = new ItemsCollection<Event>()); }
        }

        [ConfigOption]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ItemsCollection<Group> Groups
        {
            get { return this.groups ?? (this.groups = new ItemsCollection<Group>()); }
        }
    }

    public partial class ColumnBase
    {
        [ConfigOption("commands")]
        protected List<GridCommandBase> CommandsProxy
        {
            get { return this.Commands; }
        }
    }

    public partial class SplitCommand
    {
        private ItemsCollection<MenuCommand> menu;

        [ConfigOption]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ItemsCollection<MenuCommand> Menu
        {
            get { return this.menu ?? (this.menu = new ItemsCollection<MenuCommand>()); }
        }
    }

    public partial class KeyMap
    {
        private ItemsCollection<KeyBinding> keys;

        [ConfigOption]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ItemsCollection<KeyBinding> Keys
        {
            get { return this.keys ?? (this.keys = new ItemsCollection<KeyBinding>()); }
        }
    }

    /// <summary>Writes its script block where it stands on the page.</summary>
    public partial class XScript
    {
        [DefaultValue("")]
        public string ScriptBlock
        {
            get { return (string)this.ViewState["ScriptBlock"] ?? ""; }
            set { this.ViewState["ScriptBlock"] = value; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write(this.ScriptBlock);
        }
    }

    public partial class TaskManager
    {
        private ItemsCollection<Task> tasks;

        [ConfigOption]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ItemsCollection<Task> Tasks
        {
            get { return this.tasks ?? (this.tasks = new ItemsCollection<Task>()); }
        }
    }

    public partial class TriggerField
    {
        private ItemsCollection<FieldTrigger> triggers;

        [ConfigOption]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ItemsCollection<FieldTrigger> Triggers
        {
            get { return this.triggers ?? (this.triggers = new ItemsCollection<FieldTrigger>()); }
        }
    }

    public partial class MultiSelect
    {
        private ItemsCollection<SelectedListItem> selectedItems;

        [ConfigOption]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ItemsCollection<SelectedListItem> SelectedItems
        {
            get { return this.selectedItems ?? (this.selectedItems = new ItemsCollection<SelectedListItem>()); }
        }
    }
}
