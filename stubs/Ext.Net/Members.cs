// Stand-in for Ext.NET 1.x: the members of the controls and items that VALRELIO.Runtime.WebControls
// overrides, hides or calls, and the small types they use. Settings live in ViewState; those marked
// [ConfigOption] go into the client config.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using Newtonsoft.Json;

namespace Ext.Net
{
    public enum Alignment
    {
        Left,
        Center,
        Right
    }

    public enum SummaryType
    {
        None,
        Sum,
        Count,
        Max,
        Min,
        Average
    }

    /// <summary>A control that draws Ext.NET icons, whose classes the page must hold.</summary>
    public interface IIcon
    {
        List<Icon> Icons { get; }
    }

    /// <summary>A client renderer: a function name in Fn, or a function body in Handler.</summary>
    public class Renderer : StateManagedItem
    {
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string Fn
        {
            get { return (string)this.ViewState["Fn"] ?? ""; }
            set { this.ViewState["Fn"] = value; }
        }

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string Handler
        {
            get { return (string)this.ViewState["Handler"] ?? ""; }
            set { this.ViewState["Handler"] = value; }
        }

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string Scope
        {
            get { return (string)this.ViewState["Scope"] ?? ""; }
            set { this.ViewState["Scope"] = value; }
        }

        /// <summary>The renderer as script, or "" when neither Fn nor Handler is set.</summary>
        public virtual string ToConfigString()
        {
            string function = this.Fn.Length > 0 ? this.Fn : this.Handler.Length > 0 ? "function(value,metadata,record,rowIndex,colIndex,store){" + this.Handler + "}" : "";
            return function.Length == 0 || this.Scope.Length == 0 ? function : "{fn:" + function + ",scope:" + this.Scope + "}";
        }
    }

    /// <summary>Writes a renderer as its script; an empty renderer writes nothing and is left out.</summary>
    public class RendererJsonConverter : ListenerJsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof(Renderer).IsAssignableFrom(objectType);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            string script = value == null ? "" : ((Renderer)value).ToConfigString();

            if (script.Length > 0)
            {
                writer.WriteRawValue(script);
            }
        }
    }

    /// <summary>A collection that holds at most one item, such as a column's editor.</summary>
    public class SingleItemCollection<T> : ItemsCollection<T>
    {
        public SingleItemCollection()
        {
            this.SingleItemMode = true;
        }
    }

    public class EditorCollection : SingleItemCollection<Field>
    {
    }

    public class FieldListeners : StateManagedItem
    {
    }

    public class TriggerFieldListeners : FieldListeners
    {
    }

    public class ComboBoxListeners : TriggerFieldListeners
    {
    }

    public class TriggerFieldDirectEvents : StateManagedItem
    {
    }

    public class PagingToolbarListeners : StateManagedItem
    {
    }

    public class ColumnListeners : StateManagedItem
    {
    }

    public class TreePanelListeners : StateManagedItem
    {
    }

    public abstract partial class StateManagedItem
    {
        [Browsable(false)]
        public virtual string InstanceOf
        {
            get { return ""; }
        }
    }

    public partial class ColumnBase
    {
        private EditorCollection editor;
        private Renderer renderer;

        /// <summary>Not public: Mono's page parser cannot choose between it and the Renderer that the product's columns declare.</summary>
        [ConfigOption(typeof(RendererJsonConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        protected Renderer Renderer
        {
            get { return this.renderer ?? (this.renderer = new Renderer()); }
        }

        [Browsable(false)]
        public virtual string XType
        {
            get { return ""; }
        }

        [ConfigOption]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string DataIndex
        {
            get { return (string)this.ViewState["DataIndex"] ?? ""; }
            set { this.ViewState["DataIndex"] = value; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public virtual EditorCollection Editor
        {
            get { return this.editor ?? (this.editor = new EditorCollection()); }
        }

        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection options = base.ConfigOptions;
                options.Add("xtype", new ConfigOption("xtype", new SerializationOptions("xtype"), "", this.XType));
                options.Add("editor", new ConfigOption("editor", new SerializationOptions("editor"), null, this.Editor.Count > 0 ? this.Editor[0] : null));
                return options;
            }
        }
    }

    public partial class Field
    {
        [Browsable(false)]
        public ResourceManager ResourceManager
        {
            get { return this.Manager; }
        }

        [ConfigOption]
        [DefaultValue("")]
        public string DataIndex
        {
            get { return (string)this.ViewState["DataIndex"] ?? ""; }
            set { this.ViewState["DataIndex"] = value; }
        }
    }

    public partial class BaseTriggerField
    {
        [ConfigOption]
        [DefaultValue(true)]
        public virtual bool Editable
        {
            get { return (bool?)this.ViewState["Editable"] ?? true; }
            set { this.ViewState["Editable"] = value; }
        }
    }

    public partial class ComboBoxBase
    {
        private ListItemCollection<ListItem> items;
        private ComboBoxListeners listeners;

        [ConfigOption("listeners", JsonMode.Object)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ComboBoxListeners Listeners
        {
            get { return this.listeners ?? (this.listeners = new ComboBoxListeners()); }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ListItemCollection<ListItem> Items
        {
            get { return this.items ?? (this.items = new ListItemCollection<ListItem>()); }
        }

        /// <summary>The store as script: the rows of Items, or "" when there are none.</summary>
        [ConfigOption("store", JsonMode.Raw)]
        [DefaultValue("")]
        protected virtual string ItemsToStore
        {
            get
            {
                if (this.Items.Count == 0)
                {
                    return "";
                }

                System.IO.StringWriter text = new System.IO.StringWriter();
                JsonTextWriter writer = new JsonTextWriter(text);
                new ListItemCollectionJsonConverter().WriteJson(writer, this.Items, null);
                writer.Flush();
                return text.ToString();
            }
        }
    }

    public partial class TreePanelBase : IIcon
    {
        public virtual List<Icon> Icons
        {
            // This stub always returns a new empty list, so a tree never asks the page for any
            // icon classes; in Ext.NET the tree panel gathers the icons its nodes use so that the
            // page can register their classes.
            get { return new List<Icon>(); }
        }
    }

    public partial class GridPanelBase
    {
        /// <summary>Checks that the grid has a store.</summary>
        protected virtual void CheckStore()
        {
        }
    }

    public partial class Toolbar
    {
        [ConfigOption]
        [DefaultValue("")]
        public virtual string CtCls
        {
            get { return (string)this.ViewState["CtCls"] ?? ""; }
            set { this.ViewState["CtCls"] = value; }
        }
    }

    public partial class PagingToolbar
    {
        [ConfigOption]
        [DefaultValue(20)]
        public virtual int PageSize
        {
            get { return (int?)this.ViewState["PageSize"] ?? 20; }
            set { this.ViewState["PageSize"] = value; }
        }
    }

    public partial class ButtonBase
    {
        [ConfigOption]
        [DefaultValue("")]
        public string Text
        {
            get { return (string)this.ViewState["Text"] ?? ""; }
            set { this.ViewState["Text"] = value; }
        }
    }

    public partial class Button
    {
        /// <summary>The client handler of a click.</summary>
        [DefaultValue("")]
        public string Handler
        {
            get { return (string)this.ViewState["Handler"] ?? ""; }
            set { this.ViewState["Handler"] = value; }
        }
    }

    public partial class DisplayField
    {
        private Renderer renderer;

        /// <summary>Formats the shown value on the client.</summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public Renderer Renderer
        {
            get { return this.renderer ?? (this.renderer = new Renderer()); }
        }
    }

    public partial class PagingToolbar
    {
        [ConfigOption]
        [DefaultValue(false)]
        public bool DisplayInfo
        {
            get { return (bool?)this.ViewState["DisplayInfo"] ?? false; }
            set { this.ViewState["DisplayInfo"] = value; }
        }
    }

    public partial class Store
    {
        private ReaderCollection reader;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ReaderCollection Reader
        {
            get { return this.reader ?? (this.reader = new ReaderCollection()); }
        }

        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection options = base.ConfigOptions;
                options.Add("reader", new ConfigOption("reader", new SerializationOptions("reader"), null, this.Reader.Reader));
                return options;
            }
        }
    }

    /// <summary>A store's reader: one at most.</summary>
    public class ReaderCollection : SingleItemCollection<DataReader>
    {
        public DataReader Reader
        {
            get { return this.Count > 0 ? this[0] : null; }
        }
    }

    public partial class DataReader
    {
        [ConfigOption("idProperty")]
        [DefaultValue("")]
        public string IDField
        {
            get { return (string)this.ViewState["IDField"] ?? ""; }
            set { this.ViewState["IDField"] = value; }
        }
    }

    /// <summary>A grid's inner store: one at most.</summary>
    public class StoreCollection : SingleItemCollection<Store>
    {
        public Store Primary
        {
            get { return this.Count > 0 ? this[0] : null; }
        }
    }

    public class ColumnModel : StateManagedItem
    {
        private ItemsCollection<ColumnBase> columns;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ItemsCollection<ColumnBase> Columns
        {
            get { return this.columns ?? (this.columns = new ItemsCollection<ColumnBase>()); }
        }
    }

    public partial class GridPanelBase
    {
        private StoreCollection store;
        private ColumnModel columnModel;

        /// <summary>The ID of a store elsewhere on the page.</summary>
        [ConfigOption("store")]
        [DefaultValue("")]
        public string StoreID
        {
            get { return (string)this.ViewState["StoreID"] ?? ""; }
            set { this.ViewState["StoreID"] = value; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public StoreCollection Store
        {
            get
            {
                if (this.store == null)
                {
                    this.store = new StoreCollection();
                    this.store.AfterItemAdd += item => this.Controls.Add(item);
                }

                return this.store;
            }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ColumnModel ColumnModel
        {
            get { return this.columnModel ?? (this.columnModel = new ColumnModel()); }
        }

        /// <summary>The columns' editors join the grid's children, so the grid's init script is theirs too.</summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            foreach (ColumnBase column in this.ColumnModel.Columns)
            {
                foreach (Field editor in column.Editor)
                {
                    this.Controls.Add(editor);
                }
            }
        }

        /// <summary>True when the grid keeps its selection across pages.</summary>
        [DefaultValue(false)]
        public bool SelectionMemoryProxy
        {
            get { return (bool?)this.ViewState["SelectionMemoryProxy"] ?? false; }
            set { this.ViewState["SelectionMemoryProxy"] = value; }
        }

        [ConfigOption]
        [DefaultValue("")]
        public string MemoryIDField
        {
            get { return (string)this.ViewState["MemoryIDField"] ?? ""; }
            set { this.ViewState["MemoryIDField"] = value; }
        }

        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection options = base.ConfigOptions;
                options.Add("store", new ConfigOption("store", new SerializationOptions("store"), "", this.Store.Primary ?? (object)this.StoreID));
                options.Add("columns", new ConfigOption("columns", new SerializationOptions("columns"), null, this.ColumnModel.Columns.Count > 0 ? this.ColumnModel.Columns : null));
                return options;
            }
        }
    }

    public partial class ColumnBase
    {
        private System.Collections.Generic.List<GridCommandBase> commands;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public System.Collections.Generic.List<GridCommandBase> Commands
        {
            get { return this.commands ?? (this.commands = new System.Collections.Generic.List<GridCommandBase>()); }
        }
    }

    public class CommandColumn : ColumnBase
    {
        public override string XType
        {
            get { return "commandcolumn"; }
        }
    }

    public class CheckColumn : ColumnBase
    {
        public override string XType
        {
            get { return "checkcolumn"; }
        }

        [ConfigOption]
        [DefaultValue(false)]
        public bool Editable
        {
            get { return (bool?)this.ViewState["Editable"] ?? false; }
            set { this.ViewState["Editable"] = value; }
        }
    }

    public class RatingColumn : ColumnBase
    {
        public override string XType
        {
            get { return "ratingcolumn"; }
        }

        [ConfigOption]
        [DefaultValue(false)]
        public bool Editable
        {
            get { return (bool?)this.ViewState["Editable"] ?? false; }
            set { this.ViewState["Editable"] = value; }
        }
    }

    public enum ParameterMode
    {
        Value,
        Raw
    }

    /// <summary>An option added to a control's config by name.</summary>
    public class ConfigItem : StateManagedItem
    {
        public ConfigItem(string name, string value, ParameterMode mode)
        {
            this.Name = name;
            this.Value = value;
            this.Mode = mode;
        }

        public string Name { get; private set; }

        public string Value { get; private set; }

        public ParameterMode Mode { get; private set; }
    }

    /// <summary>A container writes its items inside its own config; they join its children for the page life cycle.</summary>
    public partial class ContainerBase : IItems
    {
        private ItemsCollection<Component> items;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ItemsCollection<Component> Items
        {
            get
            {
                if (this.items == null)
                {
                    this.items = new ItemsCollection<Component>();
                    this.items.AfterItemAdd += item => this.Controls.Add(item);
                    this.items.AfterItemRemove += item => this.Controls.Remove(item);
                }

                return this.items;
            }
        }

        System.Collections.IList IItems.ItemsList
        {
            get { return this.Items; }
        }

        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection options = base.ConfigOptions;
                options.Add("items", new ConfigOption("items", new SerializationOptions("items", typeof(ItemCollectionJsonConverter)), null, this.Items.Count > 0 ? this.Items : null));
                return options;
            }
        }
    }

    public partial class BoxComponent
    {
        /// <summary>Width and Height in pixels; a percentage is written as text.</summary>
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection options = base.ConfigOptions;
                options.Add("width", new ConfigOption("width", new SerializationOptions("width"), null, SizeOf(this.Width)));
                options.Add("height", new ConfigOption("height", new SerializationOptions("height"), null, SizeOf(this.Height)));
                return options;
            }
        }

        private static object SizeOf(System.Web.UI.WebControls.Unit unit)
        {
            return unit.IsEmpty ? null : unit.Type == System.Web.UI.WebControls.UnitType.Pixel ? (object)(int)unit.Value : unit.ToString();
        }
    }

    public partial class PanelBase
    {
        [ConfigOption]
        [DefaultValue("")]
        public string Title
        {
            get { return (string)this.ViewState["Title"] ?? ""; }
            set { this.ViewState["Title"] = value; }
        }
    }
}
