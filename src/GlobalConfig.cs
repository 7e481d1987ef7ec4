/*
 * Maps each attribute of the valrelio section to a read-only typed property that reads the
 * configuration indexer and casts the result. Settings looks the section up through
 * WebConfigurationManager on each read. When no section is found, it falls back to a shared
 * instance built in code, whose properties return the DefaultValue of their ConfigurationProperty
 * attribute. Most string attributes default to "", except resourcePath, directMethodNamespace and
 * eventHandler; the rest are bools and Ext.Net enums. No property has a setter, so values change
 * only through web.config.
 */
using System.Configuration;
using System.Web.Configuration;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// The platform's web.config section, &lt;valrelio pageNamespace="..." theme="Gray" ... /&gt;,
    /// registered as &lt;section name="valrelio" type="VALRELIO.Runtime.WebControls.GlobalConfig,
    /// VALRELIO.Runtime.WebControls" /&gt;. ResourceManager falls back to it after the page's own
    /// setting, Application["Valrelio.Net.X"] and Session["Valrelio.Net.X"].
    /// </summary>
    public class GlobalConfig : ConfigurationSection
    {
        /// <summary>
        /// Built with the default constructor and never filled from a file, so each indexer read on
        /// it returns the declared default. Every call shares it when the site has no section.
        /// </summary>
        private static readonly GlobalConfig Defaults = new GlobalConfig();

        /// <summary>
        /// The section of the site's web.config, or the defaults when the site has none.
        /// </summary>
        public static GlobalConfig Settings
        {
            // The as-cast also gives Defaults when a "valrelio" section is registered with some
            // other type. An unrecognized attribute, or an enum value that doesn't parse, makes
            // GetSection throw instead of falling back.
            get { return (WebConfigurationManager.GetSection("valrelio") as GlobalConfig) ?? Defaults; }
        }

        /// <summary>
        /// The string properties with an empty default read the same for a missing attribute and
        /// for one written as pageName="".
        /// </summary>
        [ConfigurationProperty("pageName", DefaultValue = "")]
        public string PageName
        {
            get { return (string)this["pageName"]; }
        }

        [ConfigurationProperty("bizComp", DefaultValue = "")]
        public string BizComp
        {
            get { return (string)this["bizComp"]; }
        }

        [ConfigurationProperty("pageNamespace", DefaultValue = "")]
        public string PageNamespace
        {
            get { return (string)this["pageNamespace"]; }
        }

        [ConfigurationProperty("customIcons", DefaultValue = "")]
        public string CustomIcons
        {
            get { return (string)this["customIcons"]; }
        }

        [ConfigurationProperty("pageWidth", DefaultValue = "")]
        public string PageWidth
        {
            get { return (string)this["pageWidth"]; }
        }

        [ConfigurationProperty("pageHeight", DefaultValue = "")]
        public string PageHeight
        {
            get { return (string)this["pageHeight"]; }
        }

        [ConfigurationProperty("directEventUrl", DefaultValue = "")]
        public string DirectEventUrl
        {
            get { return (string)this["directEventUrl"]; }
        }

        /// <summary>
        /// The configuration system converts an enum-typed attribute from its text, so web.config
        /// must give a member name of the enum. The cast here only unboxes the converted value.
        /// </summary>
        [ConfigurationProperty("ajaxViewStateMode", DefaultValue = ViewStateMode.Inherit)]
        public ViewStateMode AjaxViewStateMode
        {
            get { return (ViewStateMode)this["ajaxViewStateMode"]; }
        }

        [ConfigurationProperty("directMethodProxy", DefaultValue = ClientProxy.Create)]
        public ClientProxy DirectMethodProxy
        {
            get { return (ClientProxy)this["directMethodProxy"]; }
        }

        [ConfigurationProperty("idMode", DefaultValue = IDMode.Legacy)]
        public IDMode IDMode
        {
            get { return (IDMode)this["idMode"]; }
        }

        [ConfigurationProperty("theme", DefaultValue = Theme.Default)]
        public Theme Theme
        {
            get { return (Theme)this["theme"]; }
        }

        /// <summary>
        /// Boolean attributes take "true" or "false". gzip, cleanResourceUrl, quickTips,
        /// showWarningOnAjaxFailure and submitDisabled default to true, and the others default to
        /// false.
        /// </summary>
        [ConfigurationProperty("gzip", DefaultValue = true)]
        public bool GZip
        {
            get { return (bool)this["gzip"]; }
        }

        [ConfigurationProperty("cleanResourceUrl", DefaultValue = true)]
        public bool CleanResourceUrl
        {
            get { return (bool)this["cleanResourceUrl"]; }
        }

        [ConfigurationProperty("initScriptMode", DefaultValue = InitScriptMode.Inline)]
        public InitScriptMode InitScriptMode
        {
            get { return (InitScriptMode)this["initScriptMode"]; }
        }

        /// <summary>
        /// renderScripts and renderStyles are separate attributes with the same enum type and
        /// default, so changing one leaves the other at CdnPath.
        /// </summary>
        [ConfigurationProperty("renderScripts", DefaultValue = ResourceLocationType.CdnPath)]
        public ResourceLocationType RenderScripts
        {
            get { return (ResourceLocationType)this["renderScripts"]; }
        }

        [ConfigurationProperty("renderStyles", DefaultValue = ResourceLocationType.CdnPath)]
        public ResourceLocationType RenderStyles
        {
            get { return (ResourceLocationType)this["renderStyles"]; }
        }

        /// <summary>
        /// One of three string attributes with a non-empty default. It is returned as written, so
        /// the leading "~/" is not resolved here.
        /// </summary>
        [ConfigurationProperty("resourcePath", DefaultValue = "~/Ext.Net/")]
        public string ResourcePath
        {
            get { return (string)this["resourcePath"]; }
        }

        [ConfigurationProperty("scriptMode", DefaultValue = ScriptMode.Release)]
        public ScriptMode ScriptMode
        {
            get { return (ScriptMode)this["scriptMode"]; }
        }

        [ConfigurationProperty("sourceFormatting", DefaultValue = false)]
        public bool SourceFormatting
        {
            get { return (bool)this["sourceFormatting"]; }
        }

        [ConfigurationProperty("scriptAdapter", DefaultValue = ScriptAdapter.Ext)]
        public ScriptAdapter ScriptAdapter
        {
            get { return (ScriptAdapter)this["scriptAdapter"]; }
        }

        [ConfigurationProperty("stateProvider", DefaultValue = StateProvider.PostBack)]
        public StateProvider StateProvider
        {
            get { return (StateProvider)this["stateProvider"]; }
        }

        [ConfigurationProperty("quickTips", DefaultValue = true)]
        public bool QuickTips
        {
            get { return (bool)this["quickTips"]; }
        }

        [ConfigurationProperty("locale", DefaultValue = "")]
        public string Locale
        {
            get { return (string)this["locale"]; }
        }

        /// <summary>
        /// The text is not checked as a script name; whatever web.config holds is returned.
        /// </summary>
        [ConfigurationProperty("directMethodNamespace", DefaultValue = "Ext.net.DirectMethods")]
        public string DirectMethodNamespace
        {
            get { return (string)this["directMethodNamespace"]; }
        }

        [ConfigurationProperty("disableViewState", DefaultValue = false)]
        public bool DisableViewState
        {
            get { return (bool)this["disableViewState"]; }
        }

        [ConfigurationProperty("rethrowAjaxExceptions", DefaultValue = false)]
        public bool RethrowAjaxExceptions
        {
            get { return (bool)this["rethrowAjaxExceptions"]; }
        }

        [ConfigurationProperty("showWarningOnAjaxFailure", DefaultValue = true)]
        public bool ShowWarningOnAjaxFailure
        {
            get { return (bool)this["showWarningOnAjaxFailure"]; }
        }

        [ConfigurationProperty("manageEventsViewState", DefaultValue = false)]
        public bool ManageEventsViewState
        {
            get { return (bool)this["manageEventsViewState"]; }
        }

        [ConfigurationProperty("debugConsole", DefaultValue = DebugConsole.None)]
        public DebugConsole DebugConsole
        {
            get { return (DebugConsole)this["debugConsole"]; }
        }

        [ConfigurationProperty("lazyMode", DefaultValue = LazyMode.None)]
        public LazyMode LazyMode
        {
            get { return (LazyMode)this["lazyMode"]; }
        }

        [ConfigurationProperty("submitDisabled", DefaultValue = true)]
        public bool SubmitDisabled
        {
            get { return (bool)this["submitDisabled"]; }
        }

        /// <summary>
        /// Namespace and PageNamespace read different attributes, so setting one does not fill the
        /// other.
        /// </summary>
        [ConfigurationProperty("namespace", DefaultValue = "")]
        public string Namespace
        {
            get { return (string)this["namespace"]; }
        }

        [ConfigurationProperty("licenseKey", DefaultValue = "")]
        public string LicenseKey
        {
            get { return (string)this["licenseKey"]; }
        }

        /// <summary>
        /// An explicit eventHandler="" in web.config overrides the default with an empty string; it
        /// does not restore "__EventHandler".
        /// </summary>
        [ConfigurationProperty("eventHandler", DefaultValue = "__EventHandler")]
        public string EventHandler
        {
            get { return (string)this["eventHandler"]; }
        }
    }
}
