// Stand-in for Ext.NET 1.x: the ResourceManager. On a page it writes into the head the style tags
// of BuildStyles(), the script tags of BuildScripts() and one inline script from
// BuildScriptBlock(): the manager's config, the before-init texts, the init script bag and the
// after-init texts. The base scripts and styles are only linked: nothing here serves them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.UI;

namespace Ext.Net
{
    /// <summary>
    /// The ResourceManager registers itself in the page items at init, then, once pre-render is
    /// complete, runs the init scripts of the top components it was given and adds its own
    /// listeners as after-init scripts. It then builds the style links, the script links and one
    /// inline block. That markup goes into the first ResourcePlaceHolder, else into a server-side
    /// page head, else into the manager's own render output. Resources are linked once per embedded
    /// path, in the order the components registered them.
    /// </summary>
    public enum Icon
    {
        None,
        Accept,
        Add,
        Delete,
        Disk,
        Folder,
        Page
    }

    public enum Theme
    {
        Default,
        Gray,
        Access,
        Slate
    }

    public enum ScriptMode
    {
        Release,
        Debug
    }

    public enum ResourceLocationType
    {
        CdnPath,
        FilePath,
        CacheFlyPath,
        CustomPath
    }

    public enum InitScriptMode
    {
        Inline
    }

    public enum IDMode
    {
        Legacy
    }

    public enum ClientProxy
    {
        Create
    }

    public enum ViewStateMode
    {
        Inherit
    }

    public enum ScriptAdapter
    {
        Ext
    }

    public enum StateProvider
    {
        PostBack,
        None
    }

    public enum DebugConsole
    {
        None
    }

    public enum LazyMode
    {
        None
    }

    /// <summary>A script or style that the page links.</summary>
    public abstract class ResourceItem
    {
        protected ResourceItem(Type type, string pathEmbedded, string path)
        {
            this.Type = type;
            this.PathEmbedded = pathEmbedded;
            this.Path = path;
        }

        public Type Type { get; private set; }

        public string PathEmbedded { get; private set; }

        public string Path { get; private set; }

        public string CacheFly { get; set; }
    }

    public class ClientScriptItem : ResourceItem
    {
        public ClientScriptItem(Type type, string pathEmbedded, string path) : base(type, pathEmbedded, path)
        {
        }
    }

    public class ClientStyleItem : ResourceItem
    {
        public ClientStyleItem(Type type, string pathEmbedded, string path) : this(type, pathEmbedded, path, Theme.Default)
        {
        }

        public ClientStyleItem(Type type, string pathEmbedded, string path, Theme theme) : base(type, pathEmbedded, path)
        {
            this.Theme = theme;
        }

        public Theme Theme { get; private set; }
    }

    /// <summary>Where the manager writes its tags instead of the page head.</summary>
    public class ResourcePlaceHolder : Control
    {
        internal string Html { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write(this.Html);
        }
    }

    /// <summary>Answers the clean resource urls; the client files are not part of this stand-in, so each answer is 404.</summary>
    public class ResourceHandler : IHttpHandler
    {
        public bool IsReusable
        {
            get { return true; }
        }

        /// <summary>True when web.config maps requests to this handler.</summary>
        public static bool HasHandler()
        {
            System.Web.Configuration.HttpHandlersSection handlers = System.Web.Configuration.WebConfigurationManager.GetSection("system.web/httpHandlers") as System.Web.Configuration.HttpHandlersSection;

            if (handlers != null)
            {
                foreach (System.Web.Configuration.HttpHandlerAction action in handlers.Handlers)
                {
                    if (action.Type.StartsWith(typeof(ResourceHandler).FullName, StringComparison.Ordinal))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.StatusCode = 404;
        }
    }

    public class ResourceManagerListeners : StateManagedItem
    {
        private ComponentListener beforeAjaxRequest, ajaxRequestComplete, ajaxRequestException, beforeActionDemand;
        private ComponentListener documentReady, windowScroll, windowUnload, windowResize, textResize;

        [ListenerArgument(0, "el")]
        [ListenerArgument(1, "type")]
        [ListenerArgument(2, "action")]
        [ListenerArgument(3, "extraParams")]
        [ListenerArgument(4, "o")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ComponentListener BeforeAjaxRequest
        {
            get { return this.beforeAjaxRequest ?? (this.beforeAjaxRequest = new ComponentListener()); }
        }

        [ListenerArgument(0, "response")]
        [ListenerArgument(1, "result")]
        [ListenerArgument(2, "el")]
        [ListenerArgument(3, "type")]
        [ListenerArgument(4, "action")]
        [ListenerArgument(5, "extraParams")]
        [ListenerArgument(6, "o")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ComponentListener AjaxRequestComplete
        {
            get { return this.ajaxRequestComplete ?? (this.ajaxRequestComplete = new ComponentListener()); }
        }

        [ListenerArgument(0, "response")]
        [ListenerArgument(1, "result")]
        [ListenerArgument(2, "el")]
        [ListenerArgument(3, "type")]
        [ListenerArgument(4, "action")]
        [ListenerArgument(5, "extraParams")]
        [ListenerArgument(6, "o")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ComponentListener AjaxRequestException
        {
            get { return this.ajaxRequestException ?? (this.ajaxRequestException = new ComponentListener()); }
        }

        [ListenerArgument(0, "action")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ComponentListener BeforeActionDemand
        {
            get { return this.beforeActionDemand ?? (this.beforeActionDemand = new ComponentListener()); }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ComponentListener DocumentReady
        {
            get { return this.documentReady ?? (this.documentReady = new ComponentListener()); }
        }

        [ListenerArgument(0, "e")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ComponentListener WindowScroll
        {
            get { return this.windowScroll ?? (this.windowScroll = new ComponentListener()); }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ComponentListener WindowUnload
        {
            get { return this.windowUnload ?? (this.windowUnload = new ComponentListener()); }
        }

        [ListenerArgument(0, "width")]
        [ListenerArgument(1, "height")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ComponentListener WindowResize
        {
            get { return this.windowResize ?? (this.windowResize = new ComponentListener()); }
        }

        [ListenerArgument(0, "size")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ComponentListener TextResize
        {
            get { return this.textResize ?? (this.textResize = new ComponentListener()); }
        }
    }

    [NonVisualControl]
    public class ResourceManager : Observable
    {
        private readonly InsertOrderedDictionary<string, string> scriptClientInitBag = new InsertOrderedDictionary<string, string>();
        private readonly List<string> beforeScripts = new List<string>();
        private readonly List<string> afterScripts = new List<string>();
        private readonly List<Observable> topComponents = new List<Observable>();
        private readonly List<ResourceItem> pageResources = new List<ResourceItem>();
        private ResourceManagerListeners listeners;
        private string html;

        public static bool DisableViewStateStatic { get; set; }

        public static ResourceManager GetInstance(Page page)
        {
            return page == null ? null : page.Items[typeof(ResourceManager)] as ResourceManager;
        }

        public static string GetIconClassName(Icon icon)
        {
            return icon == Icon.None ? "" : "icon-" + icon.ToString().ToLowerInvariant();
        }

        public override string InstanceOf
        {
            get { return "Ext.net.ResourceMgr"; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ResourceManagerListeners Listeners
        {
            get { return this.listeners ?? (this.listeners = new ResourceManagerListeners()); }
        }

        public virtual DirectEventCollection CustomDirectEvents
        {
            // Each get returns a new empty collection, so items added to it are lost in this stub;
            // in Ext.NET the collection is kept and its entries are rendered.
            get { return new DirectEventCollection(); }
        }

        public virtual ListenerCollection CustomListeners
        {
            get { return new ListenerCollection(); }
        }

        public RestActions RestAPI
        {
            get { return new RestActions(); }
        }

        public ResourceManagerDirectEvents DirectEvents
        {
            get { return new ResourceManagerDirectEvents(); }
        }

        /// <summary>The init scripts of the page's components, keyed by their ClientInitID.</summary>
        public InsertOrderedDictionary<string, string> ScriptClientInitBag
        {
            get { return this.scriptClientInitBag; }
        }

        /// <summary>When true, only the manager's own scripts are left out: the page writes no Ext.NET scripts.</summary>
        [DefaultValue(false)]
        public bool DisabledExtNet { get; set; }

        /// <summary>When true, clean resource urls have no "/resource" prefix.</summary>
        [DefaultValue(false)]
        public bool DisabledResourcePrefix { get; set; }

        public bool IsMVC
        {
            get { return false; }
        }

        public string CacheBuster
        {
            get { return typeof(ResourceManager).Assembly.GetName().Version.ToString().Replace(".", ""); }
        }

        public virtual string DirectEventUrl { get; set; }

        [ConfigOption("url")]
        [DefaultValue("")]
        protected virtual string DirectEventUrlProxy
        {
            get { return this.DirectEventUrl; }
        }

        public virtual ViewStateMode AjaxViewStateMode { get; set; }

        public virtual ClientProxy DirectMethodProxy { get; set; }

        public virtual IDMode IDMode { get; set; }

        public virtual Theme Theme { get; set; }

        public virtual bool GZip { get; set; }

        public virtual bool CleanResourceUrl { get; set; }

        public virtual InitScriptMode InitScriptMode { get; set; }

        public virtual ResourceLocationType RenderScripts { get; set; }

        public virtual ResourceLocationType RenderStyles { get; set; }

        public virtual string ResourcePath { get; set; }

        public virtual ScriptMode ScriptMode { get; set; }

        public virtual bool SourceFormatting { get; set; }

        public virtual ScriptAdapter ScriptAdapter { get; set; }

        public virtual StateProvider StateProvider { get; set; }

        public virtual bool QuickTips { get; set; }

        public virtual string Locale { get; set; }

        public virtual string DirectMethodNamespace { get; set; }

        public virtual bool DisableViewState { get; set; }

        public virtual bool RethrowAjaxExceptions { get; set; }

        public virtual bool ShowWarningOnAjaxFailure { get; set; }

        public virtual bool ManageEventsViewState { get; set; }

        public virtual DebugConsole DebugConsole { get; set; }

        public virtual LazyMode LazyMode { get; set; }

        public virtual bool SubmitDisabled { get; set; }

        public virtual string Namespace { get; set; }

        public virtual string LicenseKey { get; set; }

        /// <summary>The name of the hidden field that carries the posted event.</summary>
        public virtual string EventHandler { get; set; }

        public virtual List<ResourcePlaceHolder> ResourceContainers
        {
            get { return new List<ResourcePlaceHolder>(); }
        }

        protected override List<ResourceItem> Resources
        {
            get { return base.Resources; }
        }

        /// <summary>The culture key of the page, such as en_US.</summary>
        protected virtual string GetCultureKey()
        {
            return CultureInfo.CurrentUICulture.Name.Replace('-', '_');
        }

        /// <summary>True for a culture that exists; hasRegion tells that it names a region too, so its language part names the file.</summary>
        protected bool IsSupportedCulture(string locale, out bool hasRegion)
        {
            hasRegion = false;

            try
            {
                CultureInfo culture = CultureInfo.GetCultureInfo(locale);
                hasRegion = !culture.IsNeutralCulture;
                return !culture.Equals(CultureInfo.InvariantCulture);
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        public void RegisterBeforeClientInitScript(string script)
        {
            this.beforeScripts.Add(script);
        }

        public void RegisterAfterClientInitScript(string script)
        {
            this.afterScripts.Add(script);
        }

        public void RegisterClientInitScript(string key, string script)
        {
            this.scriptClientInitBag[key] = script;
        }

        public void AddScript(string script, params object[] args)
        {
            this.RegisterAfterClientInitScript(args.Length == 0 ? script : string.Format(script, args));
        }

        internal void RegisterResources(Observable component)
        {
            this.pageResources.AddRange(component.ResourceItems);

            if (component.OwnerComponent == null)
            {
                this.topComponents.Add(component);
            }
        }

        protected List<ClientStyleItem> GetStyles()
        {
            List<ClientStyleItem> styles = new List<ClientStyleItem>();

            foreach (ResourceItem item in this.Resources)
            {
                if (item is ClientStyleItem)
                {
                    styles.Add((ClientStyleItem)item);
                }
            }

            return styles;
        }

        protected string GetCacheFlyLink(string path)
        {
            return this.ResolveUrl((this.ResourcePath ?? "~/Ext.Net/") + path);
        }

        public string GetWebResourceUrl(string resourceName)
        {
            return this.GetWebResourceUrl(typeof(ResourceManager), resourceName);
        }

        /// <summary>The clean url when the resource handler is mapped, else the page's WebResource.axd url.</summary>
        public virtual string GetWebResourceUrl(Type type, string resourceName)
        {
            if (this.CleanResourceUrl && ResourceHandler.HasHandler())
            {
                return this.ResolveUrl("~/extjs/" + Utilities.StringUtils.ReplaceLastInstanceOf(resourceName.Replace("Ext.Net.Build.Ext.Net.", "").Replace('.', '/'), "/", "-") + "/ext.axd");
            }

            return HttpUtility.HtmlAttributeEncode(this.Page.ClientScript.GetWebResourceUrl(type, resourceName));
        }

        public virtual string GetThemeUrl(Theme theme)
        {
            return "";
        }

        public virtual string BuildStyles()
        {
            return this.BuildStyles(false);
        }

        /// <summary>
        /// The argument and RenderStyles are ignored in this stub, so styles are always linked
        /// through GetWebResourceUrl; Ext.NET uses RenderStyles to choose where they are linked
        /// from.
        /// </summary>
        public virtual string BuildStyles(bool ignoreRenderStylesMode)
        {
            StringBuilder styles = new StringBuilder();
            string format = "\n\t<link rel=\"stylesheet\" type=\"text/css\" href=\"{0}\" />\n";
            styles.AppendFormat(format, this.GetThemeUrl(Theme.Default));

            if (this.Theme != Theme.Default)
            {
                styles.AppendFormat(format, this.GetThemeUrl(this.Theme));
            }

            List<string> linked = new List<string>();

            foreach (ResourceItem item in this.pageResources)
            {
                if (item is ClientStyleItem && !linked.Contains(item.PathEmbedded))
                {
                    linked.Add(item.PathEmbedded);
                    styles.AppendFormat(format, this.GetWebResourceUrl(item.Type, item.PathEmbedded));
                }
            }

            return styles.ToString();
        }

        public virtual string BuildScripts()
        {
            return this.BuildScripts(false);
        }

        /// <summary>
        /// The argument, RenderScripts and ResourcePath are ignored in this stub, so scripts are
        /// always linked through GetWebResourceUrl; Ext.NET uses RenderScripts to choose where they
        /// are linked from.
        /// </summary>
        public virtual string BuildScripts(bool ignoreRenderScriptsMode)
        {
            StringBuilder scripts = new StringBuilder();
            string format = "\t<script type=\"text/javascript\" src=\"{0}\"></script>\n";
            string suffix = this.ScriptMode == ScriptMode.Debug ? "-debug.js" : ".js";
            scripts.AppendFormat(format, this.GetWebResourceUrl("Ext.Net.Build.Ext.Net.extjs.adapter.ext.ext-base" + suffix));
            scripts.AppendFormat(format, this.GetWebResourceUrl("Ext.Net.Build.Ext.Net.extjs.ext-all" + suffix));
            scripts.AppendFormat(format, this.GetWebResourceUrl("Ext.Net.Build.Ext.Net.extnet.extnet-all" + suffix));
            List<string> linked = new List<string>();

            foreach (ResourceItem item in this.pageResources)
            {
                if (item is ClientScriptItem && !linked.Contains(item.PathEmbedded))
                {
                    linked.Add(item.PathEmbedded);
                    scripts.AppendFormat(format, this.GetWebResourceUrl(item.Type, item.PathEmbedded));
                }
            }

            return scripts.ToString();
        }

        /// <summary>The manager's config, then the before-init texts, the init script bag and the after-init texts.</summary>
        public virtual string BuildScriptBlock(bool withFunctionTemplate)
        {
            StringBuilder script = new StringBuilder();
            script.Append("Ext.net.ResourceMgr.init(").Append(this.ToConfigString()).Append(");");
            this.beforeScripts.ForEach(text => script.Append(text));
            script.Append("Ext.onReady(function(){");

            foreach (KeyValuePair<string, string> pair in this.scriptClientInitBag)
            {
                script.Append(pair.Value);
            }

            this.afterScripts.ForEach(text => script.Append(text));
            return script.Append("});").ToString();
        }

        /// <summary>Registers the manager's global client listeners.</summary>
        protected virtual void RegisterEvents(ResourceManager manager)
        {
            ResourceManagerListeners events = manager.Listeners;

            foreach (System.Reflection.PropertyInfo property in events.GetType().GetProperties())
            {
                ComponentListener listener = property.GetValue(events, null) as ComponentListener;

                if (listener != null && !listener.IsDefault)
                {
                    listener.SetArgumentList(property);
                    this.RegisterAfterClientInitScript("Ext.net.ResourceMgr.on(\"" + property.Name.ToLowerInvariant() + "\"," + new ClientConfig().Serialize(listener) + ");");
                }
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            if (this is ResourceManagerProxy)
            {
                return;
            }

            this.Page.Items[typeof(ResourceManager)] = this;
            this.Page.PreRenderComplete += this.OnPagePreRenderComplete;
        }

        private void OnPagePreRenderComplete(object sender, EventArgs e)
        {
            foreach (Observable component in this.topComponents)
            {
                component.InitScript();
            }

            this.RegisterEvents(this);
            this.html = this.BuildStyles() + this.BuildScripts()
                + "\t<script type=\"text/javascript\">\n\t//<![CDATA[\n\t" + this.BuildScriptBlock(false) + "\n\t//]]>\n\t</script>\n";
            List<ResourcePlaceHolder> containers = this.ResourceContainers;

            if (containers.Count > 0)
            {
                containers[0].Html = this.html;
                this.html = null;
            }
            else if (this.Page.Header != null)
            {
                this.Page.Header.Controls.Add(new LiteralControl(this.html));
                this.html = null;
            }
        }

        /// <summary>Without a server-side head or placeholder, the tags are written where the manager stands.</summary>
        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write(this.html);
        }
    }

    /// <summary>Direct events, direct methods and REST actions are not rebuilt: these only let the members be named.</summary>
    public class DirectEventCollection : List<ComponentListener>
    {
    }

    public class ListenerCollection : List<ComponentListener>
    {
    }

    public class RestActions : StateManagedItem
    {
    }

    public class ResourceManagerDirectEvents : StateManagedItem
    {
    }

    /// <summary>A manager placed in a content page or user control that defers to the page's manager.</summary>
    public class ResourceManagerProxy : ResourceManager
    {
    }
}
