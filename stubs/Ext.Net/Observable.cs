// Stand-in for Ext.NET 1.x: the control model. Controls keep their settings in ViewState, give
// their client config through ConfigOptions and put `new <InstanceOf>(<config>)` into the
// ResourceManager's init script bag before render. Items held by a container are written inside
// the container's config instead; controls in a component's Content keep their own script.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Ext.Net
{
    /// <summary>A non-visual item with its own ViewState: listeners, layout configs, collection items.</summary>
    public abstract partial class StateManagedItem : IStateManager, IConfigurable
    {
        private StateBag viewState;
        private EventHandlerList events;

        protected StateBag ViewState
        {
            get { return this.viewState ?? (this.viewState = new StateBag()); }
        }

        protected EventHandlerList Events
        {
            get { return this.events ?? (this.events = new EventHandlerList()); }
        }

        public bool AutoDataBind { get; set; }

        /// <summary>The manager of the page that the current request runs.</summary>
        [Browsable(false)]
        public ResourceManager ResourceManager
        {
            get { return ResourceManager.GetInstance(HttpContext.Current == null ? null : HttpContext.Current.Handler as Page); }
        }

        [Browsable(false)]
        public virtual ConfigOptionsCollection ConfigOptions
        {
            get { return ConfigOptionsCollection.FromAttributes(this); }
        }

        public event EventHandler DataBinding
        {
            add { this.Events.AddHandler(typeof(StateManagedItem), value); }
            remove { this.Events.RemoveHandler(typeof(StateManagedItem), value); }
        }

        bool IStateManager.IsTrackingViewState
        {
            get { return false; }
        }

        void IStateManager.LoadViewState(object state)
        {
        }

        object IStateManager.SaveViewState()
        {
            return null;
        }

        void IStateManager.TrackViewState()
        {
        }
    }

    /// <summary>A client event handler; the arguments come from the property's ListenerArgument attributes.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ComponentListener : StateManagedItem
    {
        private string[] arguments = new string[0];

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string Handler
        {
            get { return (string)this.ViewState["Handler"] ?? ""; }
            set { this.ViewState["Handler"] = value; }
        }

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string Fn
        {
            get { return (string)this.ViewState["Fn"] ?? ""; }
            set { this.ViewState["Fn"] = value; }
        }

        [DefaultValue("this")]
        [NotifyParentProperty(true)]
        public string Scope
        {
            get { return (string)this.ViewState["Scope"] ?? "this"; }
            set { this.ViewState["Scope"] = value; }
        }

        [Browsable(false)]
        public bool IsDefault
        {
            get { return this.Handler.Length == 0 && this.Fn.Length == 0; }
        }

        /// <summary>Each declared argument once: Mono gives an inherited attribute twice for a property read through a subclass.</summary>
        public void SetArgumentList(PropertyInfo property)
        {
            this.arguments = Attribute.GetCustomAttributes(property, typeof(ListenerArgumentAttribute))
                .Cast<ListenerArgumentAttribute>()
                .Select(argument => new { argument.Index, argument.Name })
                .Distinct()
                .OrderBy(argument => argument.Index)
                .Select(argument => argument.Name)
                .ToArray();
        }

        /// <summary>A named function is passed as it is; a handler body is wrapped in a function.</summary>
        internal string ToScript()
        {
            if (this.Fn.Length > 0)
            {
                return this.Scope == "this" ? this.Fn : "{fn:" + this.Fn + ",scope:" + this.Scope + "}";
            }

            string function = "function(" + string.Join(",", this.arguments) + "){" + this.Handler + "}";
            return this.Scope == "this" ? function : "{fn:" + function + ",scope:" + this.Scope + "}";
        }
    }

    /// <summary>The base of every Ext.NET control on a page.</summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public abstract class XControl : WebControl
    {
        /// <summary>The client script of Ext.NET's data classes.</summary>
        public static readonly ClientScriptItem ExtNetDataItem = new ClientScriptItem(typeof(XControl), "Ext.Net.Build.Ext.Net.extnet.extnet-data.js", "/extnet/extnet-data.js");

        protected XControl() : base(HtmlTextWriterTag.Div)
        {
        }
    }

    public abstract class Observable : XControl, IConfigurable
    {
        private List<ConfigItem> customConfig;

        /// <summary>Options added by name, written after the control's own.</summary>
        [Browsable(false)]
        public List<ConfigItem> CustomConfig
        {
            get { return this.customConfig ?? (this.customConfig = new List<ConfigItem>()); }
        }

        [Browsable(false)]
        public virtual string XType
        {
            get { return ""; }
        }

        [Browsable(false)]
        public virtual string InstanceOf
        {
            get { return "Ext.util.Observable"; }
        }

        [Browsable(false)]
        public virtual ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection options = new ConfigOptionsCollection();
                options.Add("id", new ConfigOption("id", new SerializationOptions("id"), "", this.ID == null ? "" : this.ClientID));
                options.Add("xtype", new ConfigOption("xtype", new SerializationOptions("xtype"), "", this.XType));

                foreach (KeyValuePair<string, ConfigOption> option in ConfigOptionsCollection.FromAttributes(this))
                {
                    options.Add(option.Key, option.Value);
                }

                foreach (ConfigItem item in this.CustomConfig)
                {
                    options.Add(item.Name, new ConfigOption(item.Name, new SerializationOptions(item.Name, item.Mode == ParameterMode.Raw ? JsonMode.Raw : JsonMode.Value), null, item.Value));
                }

                return options;
            }
        }

        /// <summary>The scripts and styles this control needs on the client.</summary>
        protected virtual List<ResourceItem> Resources
        {
            get { return new List<ResourceItem>(); }
        }

        internal List<ResourceItem> ResourceItems
        {
            get { return this.Resources; }
        }

        /// <summary>The nearest Ext.NET control that holds this one, or null at the top or in a component's Content.</summary>
        internal Observable OwnerComponent
        {
            get
            {
                for (Control parent = this.Parent; parent != null; parent = parent.Parent)
                {
                    if (parent is Observable && !(parent is ResourceManager))
                    {
                        return (Observable)parent;
                    }

                    // A control in a component's Content renders into the content element, so its own script creates it.
                    Component holder = parent.Parent as Component;

                    if (holder != null && holder.ContentContainer == parent)
                    {
                        return null;
                    }
                }

                return null;
            }
        }

        /// <summary>The key of the init script that creates this control: its own at the top, its owner's inside a container.</summary>
        [Browsable(false)]
        public virtual string ClientInitID
        {
            get
            {
                Observable owner = this.OwnerComponent;
                return owner != null ? owner.ClientInitID : this.ClientID + "_ClientInit";
            }
        }

        /// <summary>The manager of this control's page, or of the page the request runs for a control outside the tree.</summary>
        internal ResourceManager Manager
        {
            get { return ResourceManager.GetInstance(this.Page ?? (HttpContext.Current == null ? null : HttpContext.Current.Handler as Page)); }
        }

        public virtual string ToConfigString()
        {
            return new ClientConfig().Serialize(this);
        }

        protected virtual void OnBeforeClientInit(Observable sender)
        {
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            ResourceManager manager = this.Manager;

            if (manager != null && !(this is ResourceManager))
            {
                manager.RegisterResources(this);
            }
        }

        /// <summary>Puts the script that creates this control into the manager's init script bag.</summary>
        internal void InitScript()
        {
            this.OnBeforeClientInit(this);
            this.Manager.RegisterClientInitScript(this.ClientInitID, "new " + this.InstanceOf + "(" + this.ToConfigString() + ");");
        }

        /// <summary>The client script creates the control; the server writes no markup for it.</summary>
        protected override void Render(HtmlTextWriter writer)
        {
        }
    }

    /// <summary>A visual component; server markup in Content is written in a hidden div that the client takes in.</summary>
    public abstract class Component : Observable
    {
        public override string InstanceOf
        {
            get { return "Ext.Component"; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateInstance(TemplateInstance.Single)]
        [Browsable(false)]
        public ITemplate Content { get; set; }

        /// <summary>The div that holds the Content, or null without Content.</summary>
        [Browsable(false)]
        public HtmlGenericControl ContentContainer { get; private set; }

        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection options = base.ConfigOptions;
                options.Add("contentEl", new ConfigOption("contentEl", new SerializationOptions("contentEl"), "", this.ContentContainer == null ? "" : this.ContentContainer.ClientID));
                return options;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            if (this.Content != null)
            {
                this.ContentContainer = new HtmlGenericControl("div") { ID = this.ID + "_Content" };
                this.Content.InstantiateIn(this.ContentContainer);
                this.Controls.Add(this.ContentContainer);
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (this.ContentContainer != null)
            {
                this.ContentContainer.RenderControl(writer);
            }
        }
    }
}
