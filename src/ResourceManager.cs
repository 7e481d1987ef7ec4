/*
 * Extends the Ext.Net resource manager so a page also gets this product's scripts, styles, locale
 * files and per-page context. BuildStyles and BuildScripts write extra link and script tags after
 * the base output, and most of them are emitted only when the file exists on disk next to the
 * requesting page. Relative URLs come from FullNameToPath, which compares the page's dotted full
 * name with a resource's dotted name. Enum-bound controls register GUID placeholders while they
 * build their init scripts, and BuildScriptBlock swaps in the enum JSON before the base class
 * serialises those scripts. Most configuration properties resolve the same way: a value set on the
 * control, then Application, then Session, then the global settings.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.UI;

using Ext.Net;
using Ext.Net.Utilities;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Enums;
using VALRELIO.Services.Identification.Context;
using Newtonsoft.Json;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Registered as a server control for the designer; the toolbox bitmap and designer type only
    /// affect design-time tooling, not rendering.
    /// </summary>
    [ToolboxData("<{0}:ResourceManager runat=\"server\" />")]
    [Description("")]
    [Designer(typeof(ResourceManagerDesigner))]
    [ToolboxBitmap(typeof(ResourceManager), "Build.Resources.ToolboxIcons.ResourceManager.bmp")]
    public class ResourceManager : Ext.Net.ResourceManager
    {
        /// <summary>
        /// Holds the lazily computed release cache-buster; the empty string means it has not been
        /// computed yet, so ValrelioCacheBuster fills it on first read.
        /// </summary>
        private string valrelioCacheBuster = "";
        /// <summary>
        /// Explicit BizComp value for this control; null means "not set here", so the getter falls
        /// back to Application, Session and then global settings.
        /// </summary>
        private string bizComp;
        /// <summary>
        /// Maps a data source name to an entity type full name in insertion order;
        /// RegisterDataSourceType keeps the first registration for a name and ignores later ones.
        /// </summary>
        private InsertOrderedDictionary<string, string> dataSourceTypeBag = new InsertOrderedDictionary<string, string>();

        /// <summary>
        /// Client init IDs whose scripts contain enum placeholders; BuildValrelioScriptBlock
        /// rewrites only the scripts listed here.
        /// </summary>
        private List<string> delayClientInitIDList = new List<string>();
        /// <summary>
        /// Maps each enum placeholder GUID to the enum spec given by the field, which is either a
        /// full enum type name or a data-source/property pair split by '#' or '|'.
        /// </summary>
        private InsertOrderedDictionary<string, string> enumDataPlaceHolderInfo = new InsertOrderedDictionary<string, string>();
        /// <summary>
        /// Filled by CalcEnumDataPlaceHolder with the serialised list-item JSON for each
        /// placeholder, keyed by the same GUID as the info dictionary.
        /// </summary>
        private InsertOrderedDictionary<string, string> enumDataPlaceHolderValue = new InsertOrderedDictionary<string, string>();

        /// <summary>
        /// Placeholder GUID to dictionary ID, filled by GenDictDataPlaceHolder; unlike the enum
        /// placeholders, this code never substitutes these entries.
        /// </summary>
        private InsertOrderedDictionary<string, string> dictDataPlaceHolderInfo = new InsertOrderedDictionary<string, string>();
        private InsertOrderedDictionary<string, string> dictDataPlaceHolderValue = new InsertOrderedDictionary<string, string>();

        /// <summary>
        /// Cached result of ResourceContainers; built once per control instance from the base list
        /// plus the placeholders found on the page.
        /// </summary>
        private List<ResourcePlaceHolder> resourceContainers;
        private string pageName;
        private string pageNamespace;
        private string customIcons;
        private string pageWidth;
        private string pageHeight;
        private string directEventUrl;
        /// <summary>
        /// Enum-valued settings are stored as object so that null can mean "unset", which sends the
        /// getter on to Application, Session or configuration.
        /// </summary>
        private object ajaxViewStateMode;
        private object directMethodProxy;
        private object idMode;
        /// <summary>
        /// Nullable booleans follow the same rule: HasValue means the page set the value
        /// explicitly, and that value wins over every other source.
        /// </summary>
        private bool? gzip;
        private bool? cleanResourceUrl;
        private object initScriptMode;
        private object renderScripts;
        private object renderStyles;
        private string resourcePath;
        private object scriptMode;
        private bool? sourceFormatting;
        private object theme;
        private object scriptAdapter;
        private object stateProvider;
        private bool? quickTips;
        private string locale;
        private string directMethodNamespace;
        private bool? disableViewState;
        private bool? rethrowAjaxExceptions;
        private bool? showWarningOnAjaxFailure;
        private bool? manageEventsViewState;
        private DebugConsole? debugConsole;
        private object lazyMode;
        private bool? submitDisabled;
        private string _namespace;
        private string licenseKey;
        private string eventHandler;

        /// <summary>
        /// Prefix of the embedded resource names in this assembly; GetWebResourceUrl checks for it
        /// to decide whether to build a product URL or hand off to the base class.
        /// </summary>
        [Description("")]
        public const string GTPASSEMBLYSLUG = "VALRELIO.Runtime.WebControls.Build.Valrelio.Net";

        #region original ordered

        #region options ordered

        /// <summary>
        /// Backing field for Dictionaries, created on first access so the property never returns
        /// null.
        /// </summary>
        private PageDictionaries dictionaries;

        [Category("ResourceManager")]
        [Meta]
        [ConfigOption("dictionaries", JsonMode.Object)]
        [Description("")]
        [PersistenceMode(PersistenceMode.InnerProperty)]        
        public virtual PageDictionaries Dictionaries
        {
            // Lazily creates the collection, so markup inner-property parsing and code both always
            // get the same non-null instance.
            get
            {
                if (this.dictionaries == null)
                {
                    this.dictionaries = new PageDictionaries();
                }

                return this.dictionaries;
            }
        }

        /// <summary>
        /// Backing field for the page's include list; Resource, library and Include entries all
        /// live in this one collection and the Register methods filter it by type.
        /// </summary>
        private PageIncludes includes;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("")]
        [ConfigOption("includes", JsonMode.Object)]
        [Category("ResourceManager")]
        [Meta]
        public virtual PageIncludes Includes
        {
            // Created on demand; every Register method iterates this collection, so a page without
            // includes sees it empty rather than null.
            get
            {
                if (this.includes == null)
                {
                    this.includes = new PageIncludes();
                }

                return this.includes;
            }
        }        

        /// <summary>
        /// Extra data serialised to the client as the extendData config option.
        /// </summary>
        private ExtendData extendData;

        [Meta]
        [Category("ResourceManager")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("")]
        [ConfigOption("extendData", JsonMode.Object)]
        public virtual ExtendData ExtendData
        {
            // Lazy creation keeps ConfigOptions from ever serialising a null object for
            // extendData.
            get
            {
                if (this.extendData == null)
                {
                    this.extendData = new ExtendData();
                }

                return this.extendData;
            }
        }

        /// <summary>
        /// Parent pages this page inherits from; their scripts load before the page's own scripts
        /// and their full names feed the UI controller lookup.
        /// </summary>
        private PageInherits inherits;

        [ConfigOption("inherits", JsonMode.Object)]
        [Category("ResourceManager")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("")]
        [Meta]
        public virtual PageInherits Inherits
        {
            // Never null, so RegisterInherits can read Count without a null check.
            get
            {
                if (this.inherits == null)
                {
                    this.inherits = new PageInherits();
                }

                return this.inherits;
            }
        }

        /// <summary>
        /// Turns the manager's configured client listeners into two JavaScript object literals and
        /// registers calls that pass them to the global client hooks before and after client init.
        /// </summary>
        [Description("")]
        internal void RegisterValrelioEvents(ResourceManager manager)
        {
            // Stays empty when no ajax listener is configured, so the registered call becomes
            // onBeforeClientInitScript() with no argument.
            string listeners = "";

            // The first group covers ajax-lifecycle listeners; an object literal is built only if
            // at least one of them differs from its default.
            if (!manager.Listeners.BeforeAjaxRequest.IsDefault ||
                !manager.Listeners.AjaxRequestComplete.IsDefault ||
                !manager.Listeners.AjaxRequestException.IsDefault ||
                !manager.Listeners.BeforeActionDemand.IsDefault)
            {
                StringBuilder options = new StringBuilder();
                options.Append("{");

                if (!manager.Listeners.BeforeAjaxRequest.IsDefault)
                {
                    // SetArgumentList gives the handler the parameter names declared on the
                    // matching listeners property before ClientConfig serialises it; this must
                    // happen before Serialize or the function would be written without its
                    // arguments.
                    manager.Listeners.BeforeAjaxRequest.SetArgumentList(manager.Listeners.GetType().GetProperty("BeforeAjaxRequest"));
                    options.Append(@"beforeajaxrequest:").Append(new ClientConfig().Serialize(manager.Listeners.BeforeAjaxRequest)).Append(",");
                }

                if (!manager.Listeners.AjaxRequestComplete.IsDefault)
                {
                    manager.Listeners.AjaxRequestComplete.SetArgumentList(manager.Listeners.GetType().GetProperty("AjaxRequestComplete"));
                    options.Append(@"ajaxrequestcomplete:").Append(new ClientConfig().Serialize(manager.Listeners.AjaxRequestComplete)).Append(",");
                }

                if (!manager.Listeners.AjaxRequestException.IsDefault)
                {
                    manager.Listeners.AjaxRequestException.SetArgumentList(manager.Listeners.GetType().GetProperty("AjaxRequestException"));
                    options.Append(@"ajaxrequestexception:").Append(new ClientConfig().Serialize(manager.Listeners.AjaxRequestException)).Append(",");
                }

                if (!manager.Listeners.BeforeActionDemand.IsDefault)
                {
                    manager.Listeners.BeforeActionDemand.SetArgumentList(manager.Listeners.GetType().GetProperty("BeforeActionDemand"));
                    options.Append(@"beforeactiondemand:").Append(new ClientConfig().Serialize(manager.Listeners.BeforeActionDemand)).Append(",");
                }

                // Every entry ends with a comma, so the last one is trimmed to keep the literal
                // valid, for example {beforeajaxrequest:fn} rather than {beforeajaxrequest:fn,}.
                if (options[options.Length - 1] == ',')
                {
                    options.Remove(options.Length - 1, 1);
                }

                options.Append("}");
                listeners = options.ToString();
            }

            // Holds the document and window listeners, which go to the after-init hook instead of
            // the before-init hook.
            string readEvents = "";

            // Any one of the five document or window listeners being non-default is enough to
            // build this object.
            if (!manager.Listeners.DocumentReady.IsDefault ||
                !manager.Listeners.WindowScroll.IsDefault ||
                !manager.Listeners.WindowUnload.IsDefault ||
                !manager.Listeners.WindowResize.IsDefault ||
                !manager.Listeners.TextResize.IsDefault)
            {
                StringBuilder options = new StringBuilder();
                options.Append("{");

                // Keys are written in lower case and in a fixed order: documentready, textresize,
                // windowresize, windowscroll, windowunload, whatever the order of the condition
                // above.
                if (!manager.Listeners.DocumentReady.IsDefault)
                {
                    manager.Listeners.DocumentReady.SetArgumentList(manager.Listeners.GetType().GetProperty("DocumentReady"));
                    options.Append(@"documentready:").Append(new ClientConfig().Serialize(manager.Listeners.DocumentReady)).Append(",");
                }

                if (!manager.Listeners.TextResize.IsDefault)
                {
                    manager.Listeners.TextResize.SetArgumentList(manager.Listeners.GetType().GetProperty("TextResize"));
                    options.Append(@"textresize:").Append(new ClientConfig().Serialize(manager.Listeners.TextResize)).Append(",");
                }

                if (!manager.Listeners.WindowResize.IsDefault)
                {
                    manager.Listeners.WindowResize.SetArgumentList(manager.Listeners.GetType().GetProperty("WindowResize"));
                    options.Append(@"windowresize:").Append(new ClientConfig().Serialize(manager.Listeners.WindowResize)).Append(",");
                }

                if (!manager.Listeners.WindowScroll.IsDefault)
                {
                    manager.Listeners.WindowScroll.SetArgumentList(manager.Listeners.GetType().GetProperty("WindowScroll"));
                    options.Append(@"windowscroll:").Append(new ClientConfig().Serialize(manager.Listeners.WindowScroll)).Append(",");
                }

                if (!manager.Listeners.WindowUnload.IsDefault)
                {
                    manager.Listeners.WindowUnload.SetArgumentList(manager.Listeners.GetType().GetProperty("WindowUnload"));
                    options.Append(@"windowunload:").Append(new ClientConfig().Serialize(manager.Listeners.WindowUnload)).Append(",");
                }

                if (options[options.Length - 1] == ',')
                {
                    options.Remove(options.Length - 1, 1);
                }

                options.Append("}");
                readEvents = options.ToString();
            }

            // Both hooks are always registered, even with empty arguments, so the client side can
            // count on the calls being made around client init.
            manager.RegisterBeforeClientInitScript("Valrelio.net.Global.onBeforeClientInitScript(" + listeners + ");");
            manager.RegisterAfterClientInitScript("Valrelio.net.Global.onAfterClientInitScript(" + readEvents + ");");
        }


        /// <summary>
        /// Backing field for the shadowing Listeners property; this is the collection
        /// RegisterValrelioEvents reads.
        /// </summary>
        private ResourceManagerListeners listeners;

        /// <summary>
        /// Client-side JavaScript Event Handlers
        /// </summary>
        [ViewStateMember]
        [Description("Client-side JavaScript Event Handlers")]
        [Category("2. Observable")]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public new ResourceManagerListeners Listeners
        {
            // Declared with new, so code that holds this control as the base Ext.Net type reads
            // the base class's listeners, not this lazily created collection.
            get
            {
                if (this.listeners == null)
                {
                    this.listeners = new ResourceManagerListeners();
                }

                return this.listeners;
            }
        }

        #endregion

        #region ReadOnly, EditorBrowsable and Browsability


        /// <summary>
        /// Passes through to the base collection but hides it from the property grid, designer
        /// serialisation and IntelliSense.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ReadOnly(true)]
        public override DirectEventCollection CustomDirectEvents
        {
            get
            {
                return base.CustomDirectEvents;
            }
        }


        /// <summary>
        /// Shadows the base RestAPI only to hide it from design-time tooling; the value is the base
        /// instance.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ReadOnly(true)]
        public new RestActions RestAPI
        {
            get
            {
                return base.RestAPI;
            }
        }

        

        /// <summary>
        /// Hidden pass-through of the base custom listeners, in the same way as CustomDirectEvents.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ReadOnly(true)]
        public override ListenerCollection CustomListeners
        {
            get
            {
                return base.CustomListeners;
            }
        }      

        /// <summary>
        /// Hides the base DirectEvents from tooling; reads still return the base collection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [ReadOnly(true)]
        public new ResourceManagerDirectEvents DirectEvents
        {
            get
            {
                return base.DirectEvents;
            }
        }
        #endregion

        #endregion //End of original ordered

        #region VALRELIO

        #region Widget

        #region Static Methods

        /// <summary>
        /// Converts the culture string to a format (uder_INFO) to be used for embedded resources which can't contain dashes.
        /// </summary>
        /// <param name="culture">e.g. en-US</param>
        public static string GetClientCultureKey(string culture)
        {
            // Swaps every dash for an underscore, for example en-US becomes en_US.
            return culture.Replace('-', '_');
        }

        /// <summary>
        /// The inverse of GetClientCultureKey: en_US becomes en-US; RegisterResource and
        /// RegisterLibrary use it to build script file names.
        /// </summary>
        public static string GetServerCultureKey(string culture)
        {
            return culture.Replace('_', '-');
        }

        /// <summary>
        /// Takes the culture from the request data context rather than the thread culture, so enum
        /// labels and script file names follow the client's culture.
        /// </summary>
        private System.Globalization.CultureInfo GetCultureInfo()
        {
            return VALRELIO.Runtime.Common.Context.DataContextManager.RequestContext.ClientCulture;
        }

        #endregion

        /// <summary>
        /// Overrides the base key so the client receives the request context culture in underscore
        /// form, for example zh-CN becomes zh_CN.
        /// </summary>
        protected override string GetCultureKey()
        {
            return GetClientCultureKey(GetCultureInfo().Name);
        }


        /// <summary>
        /// Builds a relative URL from the current page to the resource named by a dotted full name.
        /// It climbs out of the page's namespace segments that don't match and then walks down the
        /// file's remaining segments. When isMeta is true the last segment is used both as a folder
        /// and as the file name.
        /// </summary>
        public string FullNameToPath(string fullName, bool isMeta)
        {
            // With PageNamespace A.B and PageName Page1 this is A.B.Page1, so the page name itself
            // counts as one segment.
            string pageFullName = PageNamespace + "." + PageName;
            string[] nsPage = pageFullName.Split('.');
            string[] nsFile = fullName.Split('.');

            // Counts the leading segments the two names share; for A.B.Page1 against A.C.Res the
            // count is 1.
            int samePos = 0;
            for (int i = 0; i < nsFile.Length; i++)
            {
                // The length check stops the compare when the file name has more segments than the
                // page name, so nsPage is never indexed past its end.
                if (nsPage.Length == i || !nsPage[i].Equals(nsFile[i]))
                {
                    break;
                }
                samePos++;
            }
            // One ../ is added for each page segment after the shared prefix; in the example,
            // segments B and Page1 give ../../.
            string path = "";
            for (int i = samePos; i < nsPage.Length; i++)
            {
                path += "../";
            }

            // isMeta true keeps the last segment in the folder loop, so A.C.Res gives
            // ../../C/Res/Res; isMeta false drops it, giving ../../C/Res.
            int last = isMeta ? 0 : 1;
            for (int i = samePos; i < nsFile.Length - last; i++)
            {
                path += nsFile[i] + "/";
            }
            // Split always returns at least one element, so the last segment is always appended as
            // the file name without an extension.
            if (nsFile.Length > 0)
            {
                path += nsFile[nsFile.Length - 1];
            }

            return path;
        }

        #region config Js 

        /// <summary>
        /// Adds this product's page settings to the base client config; the names here are the
        /// property names the client script reads.
        /// </summary>
        [Description("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // The base collection is extended in place, so all base options are still
                // serialised with these extra ones.
                ConfigOptionsCollection options = base.ConfigOptions;
                options.Add("pageName", new Ext.Net.ConfigOption("pageName", new SerializationOptions("pageName"), "", this.PageName));
                options.Add("pageNamespace", new Ext.Net.ConfigOption("pageNamespace", new SerializationOptions("pageNamespace"), "", this.PageNamespace));             
                options.Add("pageWidth", new Ext.Net.ConfigOption("pageWidth", new SerializationOptions("pageWidth"), "", this.PageWidth));
                options.Add("pageHeight", new Ext.Net.ConfigOption("pageHeight", new SerializationOptions("pageHeight"), "", this.PageHeight));                
                // Raw mode writes customIcons unquoted, so its value must already be valid
                // JavaScript.
                options.Add("customIcons", new Ext.Net.ConfigOption("customIcons", new SerializationOptions("customIcons", JsonMode.Raw), "", this.CustomIcons));
                // Uses the underscore culture key, the same form as the embedded resource names.
                options.Add("cultureKey", new Ext.Net.ConfigOption("cultureKey", new SerializationOptions("cultureKey"), "", GetCultureKey()));            
                options.Add("extendData", new Ext.Net.ConfigOption("extendData", new SerializationOptions("extendData", JsonMode.Object), null, this.ExtendData));
                options.Add("bizComp", new Ext.Net.ConfigOption("bizComp", new SerializationOptions("bizComp"), "", this.BizComp));
                options.Add("extCacheBuster", new Ext.Net.ConfigOption("extCacheBuster", new SerializationOptions("extCacheBuster"), "", this.CacheBuster));
                options.Add("valrelioCacheBuster", new Ext.Net.ConfigOption("valrelioCacheBuster", new SerializationOptions("valrelioCacheBuster"), "", this.ValrelioCacheBuster));
                return options;
            }
        }

        #endregion config Js

        #region Render

        /// <summary>
        /// Adds three extra theme stylesheets embedded in this assembly; GetThemeUrl finds them by
        /// their Theme value through GetStyles.
        /// </summary>
        [Description("")]
        protected override List<ResourceItem> Resources
        {
            get
            {
                List<ResourceItem> resources = base.Resources;
                // Grows the capacity by the three items added below so the adds don't reallocate
                // the list.
                resources.Capacity += 3;
                resources.Add(new ClientStyleItem(typeof(Ext.Net.Component), "VALRELIO.Runtime.WebControls.Build.Valrelio.Net.gtpnet.resources.css.xtheme-gray-embedded.css", "/gtpnet/resources/css/xtheme-gray-embedded.css", Theme.Gray));
                resources.Add(new ClientStyleItem(typeof(Ext.Net.Component), "VALRELIO.Runtime.WebControls.Build.Valrelio.Net.gtpnet.resources.css.xtheme-access-embedded.css", "/gtpnet/resources/css/xtheme-access-embedded.css", Theme.Access));
                resources.Add(new ClientStyleItem(typeof(Ext.Net.Component), "VALRELIO.Runtime.WebControls.Build.Valrelio.Net.gtpnet.resources.css.xtheme-slate-embedded.css", "/gtpnet/resources/css/xtheme-slate-embedded.css", Theme.Slate));
                return resources;
            }
        }

        /// <summary>
        /// Appends the page's style Include entries and then the page's own stylesheet named after
        /// the page file, for example Page1.css; IncludeFile emits that link only if the file
        /// exists beside the page.
        /// </summary>
        [Description("")]
        public override string BuildStyles()
        {
            StringBuilder result = new StringBuilder(256);
            string sysStyles = base.BuildStyles();
            result.Append(sysStyles);

            // Include styles come before the page stylesheet, so page rules can override the
            // included ones.
            RegisterIncludes(result, IncludeModeType.Style);
            IncludeFile(result, "\n\t<link rel=\"stylesheet\" type=\"text/css\" href=\"{0}\" />\n",
                        getFileNameNoExt() + ".css");

            return result.ToString();
        }

        /// <summary>
        /// Used when styles are built for the embedded bundle; it always adds the product's
        /// combined embedded stylesheet after the base styles, with no existence check.
        /// </summary>
        [Description("")]
        public override string BuildStyles(bool b)
        {
            StringBuilder result = new StringBuilder(256);
            string sysStyles = base.BuildStyles(b);
            result.Append(sysStyles);

            // The URL goes through the overridden GetWebResourceUrl, so it is a clean handler URL
            // with a version query when clean URLs are enabled.
            result.Append(string.Format("\n\t<link rel=\"stylesheet\" type=\"text/css\" href=\"{0}\" />\n",
                                        GetWebResourceUrl(GTPASSEMBLYSLUG + ".gtpnet.resources.css.valrelio-all-embedded.css")));

            return result.ToString();
        }

        /// <summary>
        /// Adds page-level scripts after the base scripts: culture resources, libraries, include
        /// scripts, then parent pages, the page script and the inline context block.
        /// </summary>
        [Description("")]
        public override string BuildScripts()
        {
            StringBuilder result = new StringBuilder(256);
            string sysScripts = base.BuildScripts();
            result.Append(sysScripts);

            // When Ext.NET output is disabled none of these depend-on-Ext scripts are written,
            // only the base output.
            if (!this.DisabledExtNet)
            {

                // Resource and library scripts are written before include and page scripts, and
                // script tags run in document order, so page code can use them.
                RegisterResource(result);
                RegisterLibrary(result);

                RegisterIncludes(result, IncludeModeType.Script);
                RegisterInherits(result);
            }

            return result.ToString();
        }

        /// <summary>
        /// Writes the framework-level product scripts after the base Ext scripts: basex, then
        /// gtpnet-ext, then gtpnet-core, then the locale file.
        /// </summary>
        [Description("")]
        public override string BuildScripts(bool ignoreRenderScriptsMode)
        {
            StringBuilder result = new StringBuilder(256);
            string sysScripts = base.BuildScripts(ignoreRenderScriptsMode);
            result.Append(sysScripts);

            if (!this.DisabledExtNet)
            {
                // Debug script mode picks the -debug.js variant of each embedded file, for example
                // gtpnet-core-debug.js instead of gtpnet-core.js.
                string max = this.ScriptMode == ScriptMode.Debug ? "-debug.js" : ".js";
                result.Append(string.Format("\t<script type=\"text/javascript\" src=\"{0}\"></script>\n", GetWebResourceUrl(GTPASSEMBLYSLUG + ".basex.build.ext-basex" + max)));

                result.Append(string.Format("\t<script type=\"text/javascript\" src=\"{0}\"></script>\n", GetWebResourceUrl(GTPASSEMBLYSLUG + ".gtpnet.gtpnet-ext" + max)));
                result.Append(string.Format("\t<script type=\"text/javascript\" src=\"{0}\"></script>\n", GetWebResourceUrl(GTPASSEMBLYSLUG + ".gtpnet.gtpnet-core" + max)));

                // The locale script must follow gtpnet-core, which it extends with translated
                // strings.
                RegisterLocale(result);
            }

            return result.ToString();
        }

        /// <summary>
        /// Emits the product locale script for the current Locale, skipping English and the
        /// "ignore" setting.
        /// </summary>
        private void RegisterLocale(StringBuilder source)
        {
            // "ignore" in any letter case turns locale output off completely.
            if (this.Locale.Equals("ignore", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // "client" means the browser's first preferred language; this needs a live
            // HttpContext, so it is skipped outside a request.
            if (HttpContext.Current != null && this.Locale.Equals("client", StringComparison.OrdinalIgnoreCase))
            {
                string[] languages = HttpContext.Current.Request.UserLanguages;
                var locale = languages != null && languages.Length > 0 ? languages[0] : null;

                if (locale != null)
                {
                    // A bare two-letter code is expanded to a region form, for example fr becomes
                    // fr-FR, before the support check.
                    if (locale.Length < 3)
                    {
                        locale = locale + "-" + locale.ToUpper();
                    }

                    // Writes through the Locale setter, so later reads on this control return the
                    // detected language rather than "client".
                    this.Locale = locale;
                }
            }

            bool hasRegion;
            // IsSupportedCulture also reports whether the locale carries a region, which decides
            // how the file name is formed.
            if (IsSupportedCulture(this.Locale, out hasRegion))
            {
                // English is the built-in language of the scripts, so no locale file is written
                // for en or en-US.
                if (this.Locale == "en" || this.Locale == "en-US")
                {
                    return;
                }
                string localeName;
                // The file name uses only the language part: de-DE gives gtpnet-lang-de.js, and de
                // stays de.
                if (!hasRegion)
                {
                    localeName = this.Locale;
                }
                else
                {
                    localeName = this.Locale.Split('-')[0];
                }
                source.Append(string.Format(
					"\t<script type=\"text/javascript\" src=\"{0}\"></script>\n",
                    GetWebResourceUrl(GTPASSEMBLYSLUG + ".gtpnet.locale.gtpnet-lang-" + localeName + ".js")));
            }
        }

        /// <summary>
        /// For each Resource include writes a culture-specific script, for example
        /// ../../C/Res/Res.zh-CN.js for resource A.C.Res when the culture is zh-CN, but only if
        /// that file exists.
        /// </summary>
        private void RegisterResource(StringBuilder source)
        {
            string script = ".js";
            // GetCultureKey returns zh_CN; converting back gives .zh-CN, which is the dash form
            // used in the file names on disk.
            string culture = "." + GetServerCultureKey(this.GetCultureKey());
            foreach (PageInclude include in this.Includes)
            {
                if (include is Resource)
                {
                    string path = FullNameToPath((include as Resource).ResourceFullName, true);//替换 . 为 "/" 
                    IncludeFile(source, "\t<script type=\"text/javascript\" src=\"{0}\"></script>\n", path + culture + script);
                }
            }
        }

        /// <summary>
        /// For each library include writes two scripts, a culture-neutral one and a
        /// culture-specific one, each only if its file exists on disk.
        /// </summary>
        private void RegisterLibrary(StringBuilder source)
        {
            string script = ".js";
            string culture = "." + GetServerCultureKey(this.GetCultureKey());
            foreach (PageInclude include in this.Includes)
            {
                string path = "";
                if (include is ScriptLibrary)
                {
                    path = "Scripts." + (include as ScriptLibrary).LibraryName;
                }
                else if (include is ActionLibrary)
                {
                    path = "Actions." + (include as ActionLibrary).LibraryName;
                }
                else if (include is RuleLibrary)
                {
                    path = "Rules." + (include as RuleLibrary).LibraryName;
                }
                else if (include is FunctionLibrary)
                {
                    path = "Functions." + (include as FunctionLibrary).LibraryName;
                }

                // Includes that are not one of the four library kinds leave path empty and are
                // skipped here; other Register methods handle them.
                if (path != "")
                {
                    // Libraries always live under the Common namespace, so ScriptLibrary Lib1 maps
                    // to Common.Scripts.Lib1 and, from page A.B.Page1, to
                    // ../../../Common/Scripts/Lib1.
                    string res = FullNameToPath("Common." + path, false);
                    IncludeFile(source, "\t<script type=\"text/javascript\" src=\"{0}\"></script>\n", res + script);
                    IncludeFile(source, "\t<script type=\"text/javascript\" src=\"{0}\"></script>\n", res + culture + script);
                }
            }

        }

        /// <summary>
        /// Writes a tag for each plain Include whose mode matches, using a script tag for Script
        /// mode and a stylesheet link otherwise.
        /// </summary>
        private void RegisterIncludes(StringBuilder source, IncludeModeType mode)
        {
            foreach (PageInclude item in Includes)
            {
                if (item is Include && (item as Include).Mode == mode)
                {
                    string format = mode == IncludeModeType.Script
                                        ? "\t<script type=\"text/javascript\" src=\"{0}\"></script>\n"
                                        : "\n\t<link rel=\"stylesheet\" type=\"text/css\" href=\"{0}\" />\n";
                    // The file name is resolved as an application URL and written without checking
                    // whether the file exists, unlike the files written through IncludeFile.
                    source.Append(string.Format(format, ResolveUrl((item as Include).FileName)));
                }
            }
        }

        /// <summary>
        /// Writes parent page scripts, the page's own script and plugin script, and then one inline
        /// script that sets client globals: request parameters, user and department context,
        /// inherits and dictionaries.
        /// </summary>
        private void RegisterInherits(StringBuilder source)
        {
            const string SCRIPT = ".js";
            const string PLG = ".plugin";           

            // Parent scripts are written only when the page has a namespace, because
            // FullNameToPath needs it to build relative paths.
            if (!StringUtils.IsEmpty(PageNamespace) && Inherits.Count > 0)
            {
                string path = "";
                foreach (Inherit item in Inherits)
                {                  
                    path = FullNameToPath(item.PageFullName, true);//替换 . 为 "/" 
                    IncludeFile(source, "\t<script type=\"text/javascript\" src=\"{0}\"></script>\n", path + SCRIPT);
                    IncludeFile(source, "\t<script type=\"text/javascript\" src=\"{0}\"></script>\n", path + PLG + SCRIPT);
                }                
            }           

            // The page's own script and its .plugin.js follow the parents, so the page can build
            // on definitions the parents made.
            IncludeFile(source, "\t<script type=\"text/javascript\" src=\"{0}\"></script>\n", getFileNameNoExt() + SCRIPT);
            IncludeFile(source, "\t<script type=\"text/javascript\" src=\"{0}\"></script>\n", getFileNameNoExt() + PLG + SCRIPT);

            var scripts = new StringBuilder("");
            // _client_params_ is a comma-separated list of request parameter names whose values
            // are copied into Valrelio.net.Global.Params.
            if (this.Page.Request.Params["_client_params_"] != null)
            {
                string[] paramNames = this.Page.Request.Params["_client_params_"].Split(',');
                for (int i = 0; i < paramNames.Length; i++)
                {
                    // Both the name and the value are JavaScript-string encoded, so quotes or line
                    // breaks in a request value can't end the string literal.
                    scripts.Append("Valrelio.net.Global.Params[\"" + HttpUtility.JavaScriptStringEncode(paramNames[i]) + "\"]=\"" + HttpUtility.JavaScriptStringEncode(this.Page.Request.Params[paramNames[i]]) + "\";");
                }
            }

            //User Info
            if (VALRELIO.Runtime.Common.Context.DataContextManager.SessionContext != null)
            {
                // The context is written only when a session context exists; otherwise
                // Global.PageContext is not assigned by this block.
                scripts.Append("Valrelio.net.Global.PageContext={");
                scripts.Append(" userId:'" + HttpUtility.JavaScriptStringEncode(VALRELIO.Runtime.Common.Context.DataContextManager.SessionContext.UserID) + "',");
                scripts.Append(" userName:'" + HttpUtility.JavaScriptStringEncode(VALRELIO.Runtime.Common.Context.DataContextManager.SessionContext.UserName) + "',");
                scripts.Append(" userCode:'" + HttpUtility.JavaScriptStringEncode(VALRELIO.Runtime.Common.Context.DataContextManager.SessionContext.UserCode) + "',");
                scripts.Append(" deptId:'" + HttpUtility.JavaScriptStringEncode(VALRELIO.Runtime.Common.Context.DataContextManager.SessionContext.GetDeptId()) + "',");
                scripts.Append(" deptName:'" + HttpUtility.JavaScriptStringEncode(VALRELIO.Runtime.Common.Context.DataContextManager.SessionContext.GetDeptName()) + "',");
                scripts.Append(" deptFullName:'" + HttpUtility.JavaScriptStringEncode(VALRELIO.Runtime.Common.Context.DataContextManager.SessionContext.GetDeptFullName()) + "'");


                // The array holds the parent full names in declared order and the page's own full
                // name last, which is the key the UI controller factory is given.
                string[] fullNames = new string[Inherits.Count + 1];
                for (int i = 0; i < Inherits.Count; i++)
                {
                    fullNames[i] = Inherits[i].PageFullName;
                }
                fullNames[fullNames.Length - 1] = PageNamespace + "." + PageName;
                // The result is cast straight to PageUIController; GetCustomPageContext on it
                // supplies extra page-specific fields.
                VALRELIO.Runtime.WebUI.Controllers.PageUIController uiCtrl = (VALRELIO.Runtime.WebUI.Controllers.PageUIController)VALRELIO.Runtime.WebUI.Controllers.UIControllerFactory.GetUIController(fullNames);
                //扩展页面特定上下文定义
                Dictionary<string, string> dict = uiCtrl.GetCustomPageContext();
                if (dict != null)
                {
                    foreach (var pair in dict)
                    {
                        // Each extra entry is appended after deptFullName with a leading comma,
                        // which keeps the object literal valid.
                        scripts.Append("," + pair.Key + ":'" + HttpUtility.JavaScriptStringEncode(pair.Value) + "'");
                    }
                }

                scripts.Append("};");
            }

            // Written as an array of quoted full names in declared order, for example
            // ['A.P1','A.P2'].
            if (Inherits.Count > 0)
            {
                scripts.Append("Valrelio.net.Global.Inherits=[");
                for (int i = 0; i < Inherits.Count; i++)
                {
                    scripts.Append("'" + Inherits[i].PageFullName + "'");
                    if (i != Inherits.Count - 1) scripts.Append(",");
                }
                scripts.Append("];");
            }

            // Dictionary data is loaded and serialised only when the page declares at least one
            // dictionary.
            if (Dictionaries.Count > 0)
            {
                string dictionaryData = GetPageDictionaries();
                scripts.Append(string.Format("Valrelio.net.Global.Dictionaries={0};", dictionaryData));
            }

            // The CDATA markers keep the inline script well-formed when the page is parsed as
            // XHTML.
            source.Append(string.Format("\t<script type=\"text/javascript\">\n\t//<![CDATA[\n\t\t{0}\n\t//]]>\n\t</script>\n", scripts.ToString()));
        }

        /// <summary>
        /// Writes the template with the relative URL only if the matching physical file exists
        /// relative to the requesting page's folder, so missing optional files produce no tag.
        /// </summary>
        private void IncludeFile(StringBuilder source, string includeTemplate, string relativeFileName)
        {
            // Starts from the folder on disk of the page serving the request, not the application
            // root.
            string path = Path.GetDirectoryName(this.Page.Request.PhysicalPath);
            var regRelative = new Regex(@"\.\./");
            var regSlash = new Regex("/");
            string replace = regRelative.Replace(relativeFileName, "");
            string s = regSlash.Replace(replace, Path.DirectorySeparatorChar.ToString());

            // Each removed ../ is three characters and replacing / with the separator keeps the
            // length, so the length difference divided by three is the number of levels to climb.
            int len = relativeFileName.Length - s.Length;
            if (len > 0)
            {
                // For a page in C:\site\A\B and ../../C/Res.js the difference is 6, so two levels
                // are removed, leaving C:\site.
                for (int i = 0; i < len / 3; i++)
                {
                    path = path.Substring(0, path.LastIndexOf(Path.DirectorySeparatorChar));
                }
            }

            // Continuing the example gives C:\site\C\Res.js, the path that is tested for
            // existence.
            path = path + Path.DirectorySeparatorChar + s;
            // The tag keeps the original relative URL; the physical path is only used for the
            // existence check.
            if (File.Exists(path))
            {
                source.Append(string.Format(includeTemplate, relativeFileName));
            }
        }

        /// <summary>
        /// For a page at ~/A/B/Page1.aspx this returns Page1, the base name for the page's own
        /// .css, .js and .plugin.js files.
        /// </summary>
        private string getFileNameNoExt()
        {
            return Path.GetFileNameWithoutExtension(this.Page.AppRelativeVirtualPath);
        }
        #endregion Render

        #region Ordered

        #region options ordered

        /// <summary>
        /// Cache buster for VALRELIO release.
        /// </summary>
        [Description("")]
        public string ValrelioCacheBuster
        {
            get
            {
                // Computed once per instance from the executing assembly's product version, so the
                // version query on resource URLs changes when the assembly is rebuilt with a new
                // version.
                if (StringUtils.IsEmpty(this.valrelioCacheBuster))
                {
                    Assembly executingAssembly = Assembly.GetExecutingAssembly();
                    FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(executingAssembly.Location);
                    string productVersion = versionInfo.ProductVersion;
                    // Dots are removed, so the version's number groups run together into one token
                    // for the ?v= query.
                    this.valrelioCacheBuster = productVersion.Replace(".", "");
                }

                return this.valrelioCacheBuster;
            }
        }

        #endregion options ordered

        #region ReadOnly, EditorBrowsable and Browsability

        /// <summary>
        /// Resources from this assembly get either a clean handler URL or a standard WebResource
        /// URL; all other resources are left to the base class.
        /// </summary>
        [Description("")]
        public override string GetWebResourceUrl(Type type, string resourceName)
        {
            if (resourceName.StartsWith(GTPASSEMBLYSLUG))
            {
                // A detached control has no Page, so a plain Page is created to reach ClientScript
                // for the fallback URL.
                if (this.Page == null)
                {
                    this.Page = new System.Web.UI.Page();
                }

                // The double negation means: not in design mode, clean resource URLs on, and a
                // resource handler present; only then is the clean URL built.
                if (!(this.DesignMode || !(this.CleanResourceUrl && ResourceHandler.HasHandler())))
                {
                    // Only .js and .css get the cache-buster query, so a new release forces
                    // browsers to fetch the scripts and styles again.
                    string version = resourceName.EndsWith(".js") || resourceName.EndsWith(".css") ? "?v=" + this.ValrelioCacheBuster : "";
                    string prefix = this.DisabledResourcePrefix ? "" : "/resource";
                    // The slug is removed and dots become slashes, then the last slash becomes a
                    // dash: slug.gtpnet.gtpnet-core.js gives
                    // ~/resource/gtpnet/gtpnet-core-js/valrelio.axd?v=…
                    return this.ResolveUrl("~" + prefix + String.Format("/{0}/valrelio.axd{1}", StringUtils.ReplaceLastInstanceOf(
                        resourceName.Replace(GTPASSEMBLYSLUG, "").Replace('.', '/'), "/", "-"),
                        version));
                }

                // The fallback ClientScript URL is HTML-attribute encoded because callers place it
                // straight into src and href attributes.
                return HttpUtility.HtmlAttributeEncode(this.Page.ClientScript.GetWebResourceUrl(type, resourceName));
            }
            else
            {
                return base.GetWebResourceUrl(type, resourceName);
            }
        }


        /// <summary>
        /// The placeholders must be replaced before the base class serialises ScriptClientInitBag,
        /// so the Valrelio pass runs first.
        /// </summary>
        [Description("")]
        public override string BuildScriptBlock(bool withFunctionTemplate)
        {
            BuildValrelioScriptBlock();
            return base.BuildScriptBlock(withFunctionTemplate);
        }


        /// <summary>
        /// Hooks listener registration so that a page using this manager, directly or through a
        /// proxy, gets the Valrelio client hooks instead of the base event registration.
        /// </summary>
        protected override void RegisterEvents(Ext.Net.ResourceManager manager)
        {
            Ext.Net.ResourceManager rm = manager;

            // A proxy stands in for the page's real manager, so the real instance is looked up
            // from the page.
            if (manager is Ext.Net.ResourceManagerProxy)
            {
                rm = Ext.Net.ResourceManager.GetInstance(this.Page);
            }

            // Base registration runs only when the resolved manager is not this subclass, so the
            // two registrations never both run.
            if (rm is ResourceManager)
            {
                RegisterValrelioEvents(rm as ResourceManager);
            }
            else
            {
                base.RegisterEvents(manager);
            }
        }

        /// <summary>
        /// Returns the base containers plus every ResourcePlaceHolder found anywhere on the page,
        /// computed once and cached.
        /// </summary>
        [Description("")]
        public override List<ResourcePlaceHolder> ResourceContainers
        {
            get
            {
                if (resourceContainers == null)
                {
                    // The base list is stored and then appended to, so the found placeholders
                    // follow the base containers.
                    resourceContainers = base.ResourceContainers;

                    // A null result from the control search is treated as an empty list.
                    List<ResourcePlaceHolder> containers = ControlUtils.FindControls<ResourcePlaceHolder>(this.Page, true) ??
                        new List<ResourcePlaceHolder>(0);
                    for (int i = 0; i < containers.Count; i++)
                    {
                        resourceContainers.Add(containers[i]);
                    }
                }

                return resourceContainers;
            }
        }

        /// <summary>
        /// Reads a session value, returning null when session state isn't available; callers check
        /// HttpContext.Current first, so it is never null here.
        /// </summary>
        private static object Session(string name)
        {
            
            // Session is null on requests without session state, for example handlers that don't
            // enable it.
            if (HttpContext.Current.Session != null)
            {
                return HttpContext.Current.Session[name];
            }

            return null;
        }

        #endregion ReadOnly, EditorBrowsable and Browsability

        #region Configuration Options

        /// <summary>
        /// Resolution order: value set on this control, then Application["Valrelio.Net.PageName"],
        /// then the same Session key, then global settings; a stored value that is not a string is
        /// ignored.
        /// </summary>
        [Category("Config Options")]
        [DefaultValue("")]
        [Description(" ")]
        public virtual string PageName
        {
            get
            {
                // A null field means unset; an explicitly set empty string is returned as is.
                if (this.pageName != null)
                {
                    return this.pageName;
                }

                // In design mode or outside a request, Application and Session are skipped and the
                // global settings value is used.
                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.PageName";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        // Session is consulted only when the Application entry is missing, so an
                        // application-wide value overrides per-user values.
                        value = ResourceManager.Session(KEY);
                    }

                    // A stored value of the wrong type is ignored rather than cast, so resolution
                    // falls through to global settings.
                    if (value != null && value is String)
                    {
                        return (string)value;
                    }
                }

                // The final fallback, from the global configuration settings.
                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.PageName;
            }
            set
            {
                this.pageName = value;
            }
        }

        /// <summary>
        /// Same resolution chain as PageName, using the key Valrelio.Net.BizComp; the result goes
        /// to the client as bizComp.
        /// </summary>
        [DefaultValue("")]
        [Category("Config Options")]
        [Description(" ")]
        public string BizComp
        {
            get
            {
                if (this.bizComp != null)
                {
                    return this.bizComp;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.BizComp";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is String)
                    {
                        return (string)value;
                    }
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.BizComp;
            }
            set
            {
                this.bizComp = value;
            }
        }

        /// <summary>
        /// Same resolution chain as PageName; FullNameToPath and RegisterInherits depend on this
        /// namespace to compute relative paths.
        /// </summary>
        [DefaultValue("")]
        [Category("Config Options")]
        [Description(" ")]
        public virtual string PageNamespace
        {
            get
            {
                if (this.pageNamespace != null)
                {
                    return this.pageNamespace;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.PageNamespace";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is String)
                    {
                        return (string)value;
                    }
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.PageNamespace;
            }
            set
            {
                this.pageNamespace = value;
            }
        }

        /// <summary>
        /// Serialises the page's dictionaries as a JavaScript array literal of
        /// {'dictid':…,'dictData':[tree nodes]} objects; when no data is available it returns [].
        /// </summary>
        private string GetPageDictionaries()
        {
            Dictionary<string, VALRELIO.Runtime.Ioc.IDictionary> dictData = GetDictData();
            StringBuilder sb = new StringBuilder();
            // The opening bracket is written first, so an empty or null dictionary set still gives
            // a valid empty array.
            sb.Append("[");
            if (dictData != null)
            {
                foreach (var item in dictData)
                {
                    // Dictionaries whose data is null are skipped completely, leaving no entry for
                    // their ID.
                    if (item.Value != null)
                    {
                        sb.Append("{");
                        sb.Append(string.Format("'dictid':'{0}'", item.Key));
                        sb.Append(",'dictData':[");
                        foreach (VALRELIO.Runtime.Ioc.IDictionaryDataItem rootItem in item.Value.RootDataItems)
                        {
                            sb.Append("{");
                            AddDictionaryDataItemToList(rootItem, sb);
                            sb.Append("},");
                        }

                        // When a dictionary has no root items the buffer ends with '[', so nothing
                        // is trimmed and an empty dictData array is written.
                        if (sb.ToString().EndsWith(","))
                        {
                            sb.Remove(sb.Length - 1, 1);
                        }

                        sb.Append("]");
                        sb.Append("},");
                    }
                }
            }

            // Trims the comma after the last dictionary entry before the array is closed.
            if (sb.ToString().EndsWith(","))
            {
                sb.Remove(sb.Length - 1, 1);
            }

            sb.Append("]");
            return sb.ToString();
        }

        /// <summary>
        /// Writes one tree node's fields recursively: nodes with children get a children array, and
        /// nodes without children are marked leaf with cls 'file'.
        /// </summary>
        private void AddDictionaryDataItemToList(VALRELIO.Runtime.Ioc.IDictionaryDataItem dataItem, StringBuilder sb)
        {
            // Choosing by child count means a node with an empty child list is written as a leaf,
            // not as an empty folder.
            if (dataItem.ChildDataItems.Count > 0)
            {
                sb.Append(string.Format("id:'{0}',text:'{1}',children:[", HttpUtility.JavaScriptStringEncode(dataItem.ItemKey), HttpUtility.JavaScriptStringEncode(dataItem.ItemValue)));
                for (int i = 0; i < dataItem.ChildDataItems.Count; i++)
                {
                    sb.Append("{");
                    AddDictionaryDataItemToList(dataItem.ChildDataItems[i], sb);
                    sb.Append("},");
                }

                // There is at least one child here, so the last character is always the trailing
                // comma after a child, and removing it is safe.
                sb.Remove(sb.Length - 1, 1);
                sb.Append("]");
            }
            else
            {
                // Keys and display values are JavaScript-string encoded so quotes in the data
                // can't break the literal.
                sb.Append(string.Format("id:'{0}',text:'{1}',leaf:true,cls:'file'", HttpUtility.JavaScriptStringEncode(dataItem.ItemKey), HttpUtility.JavaScriptStringEncode(dataItem.ItemValue)));
            }
        }

        /// <summary>
        /// Same resolution chain as PageName with key Valrelio.Net.CustomIcons; the value is sent
        /// to the client raw, unquoted.
        /// </summary>
        [Description(" ")]
        [Category("Config Options")]
        [DefaultValue("")]
        public string CustomIcons
        {
            get
            {
                if (this.customIcons != null)
                {
                    return this.customIcons;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.CustomIcons";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is String)
                    {
                        return (string)value;
                    }
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.CustomIcons;
            }
            set
            {
                this.customIcons = value;
            }
        }

        /// <summary>
        /// Same resolution chain as PageName with key Valrelio.Net.PageWidth; kept as a string and
        /// sent as pageWidth.
        /// </summary>
        [Description(" ")]
        [DefaultValue("")]
        [Category("Config Options")]
        public virtual string PageWidth
        {
            get
            {
                if (this.pageWidth != null)
                {
                    return this.pageWidth;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.PageWidth";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is String)
                    {
                        return (string)value;
                    }
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.PageWidth;
            }
            set
            {
                this.pageWidth = value;
            }
        }

        /// <summary>
        /// Same resolution chain as PageName with key Valrelio.Net.PageHeight; sent to the client
        /// as pageHeight.
        /// </summary>
        [Description(" ")]
        [DefaultValue("")]
        [Category("Config Options")]
        public virtual string PageHeight
        {
            get
            {
                if (this.pageHeight != null)
                {
                    return this.pageHeight;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.PageHeight";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is String)
                    {
                        return (string)value;
                    }
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.PageHeight;
            }
            set
            {
                this.pageHeight = value;
            }
        }

        /// <summary>
        /// Gets or Set the default Url to make all DirectEvent requests to if no &lt;form> is available on the Page, or DirectEvent Type='Load'. Can be set at Page level in ResourceManager, Session["Ext.Net.DirectEventUrl"], Application["Ext.Net.DirectEventUrl"] and web.config.
        /// </summary>
        [Description("Gets or Set the default Url to make all DirectEvent requests to if no &lt;form> is available on the Page, or DirectEvent Type='Load'. Can be set at Page level in ResourceManager, Session[\"Ext.Net.DirectEventUrl\"], Application[\"Ext.Net.DirectEventUrl\"] and web.config.")]
        [Category("Config Options")]
        [DefaultValue("")]
        public override string DirectEventUrl
        {
            // Uses the product's Valrelio.Net.DirectEventUrl key rather than an Ext.Net key, then
            // the same Application, Session, global order.
            get
            {
                if (this.directEventUrl != null)
                {
                    return this.directEventUrl;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.DirectEventUrl";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is String)
                    {
                        return (string)value;
                    }
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.DirectEventUrl;
            }
            set
            {
                this.directEventUrl = value;
            }
        }

		/// <summary>
		/// Serialised as url; a non-empty DirectEventUrl is resolved to a client URL, so ~/path
		/// becomes an application-rooted path.
		/// </summary>
		[Description("")]
        [ConfigOption("url")]
        [DefaultValue("")]
        protected override string DirectEventUrlProxy
        {
            get
            {
                // An empty value is returned unresolved, since resolving an empty URL would give a
                // meaningless path.
                if (StringUtils.IsNotEmpty(this.DirectEventUrl))
                {
                    return base.ResolveUrl(this.DirectEventUrl);
                }

                return this.DirectEventUrl;
            }
        }

        /// <summary>
        /// Specifies whether the ViewState should be returned and updated on the client during an DirectEvent. The Default value is to Exclude the ViewState from the Response. Can be set at Page level in ResourceManager, Session["Ext.Net.AjaxViewStateMode"], Application["Ext.Net.AjaxViewStateMode"] and web.config.
        /// </summary>
        [Description("Specifies whether the ViewState should be returned and updated on the client during an DirectEvent. The Default value is to Exclude the ViewState from the Response. Can be set at Page level in ResourceManager, Session[\"Ext.Net.AjaxViewStateMode\"], Application[\"Ext.Net.AjaxViewStateMode\"] and web.config.")]
        [Category("Config Options")]
        [DefaultValue(typeof(Ext.Net.ViewStateMode), "Inherit")]
        public override Ext.Net.ViewStateMode AjaxViewStateMode
        {
            // Unlike the string settings, design mode or no HttpContext reads web.config through
            // the control's Site; only inside a request are Application, Session and then global
            // settings used.
            get
            {
                if (this.ajaxViewStateMode != null)
                {
                    return (Ext.Net.ViewStateMode)this.ajaxViewStateMode;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.AjaxViewStateMode";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is Ext.Net.ViewStateMode)
                    {
                        return (Ext.Net.ViewStateMode)value;
                    }
                }
                else
                {
                    // This branch covers design time and calls with no current request.
                    return WebConfigUtils.GetAjaxViewStateFromWebConfig(this.Site);
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.AjaxViewStateMode;
            }
            set
            {
                this.ajaxViewStateMode = value;
            }
        }

        /// <summary>
        /// Specifies ajax method proxies creation. The Default value is to Create the proxy for each ajax method. Can be set at Page level in ResourceManager, Session["Ext.Net.DirectMethodProxy"], Application["Ext.Net.DirectMethodProxy"] and web.config.
        /// </summary>
        [Description("Specifies ajax method proxies creation. The Default value is to Create the proxy for each ajax method. Can be set at Page level in ResourceManager, Session[\"Ext.Net.DirectMethodProxy\"], Application[\"Ext.Net.DirectMethodProxy\"] and web.config.")]
        [Category("Config Options")]
        [DefaultValue(ClientProxy.Create)]
        public override ClientProxy DirectMethodProxy
        {
            // Resolved like AjaxViewStateMode: explicit value, else web.config at design time,
            // else Application, Session, and then global settings.
            get
            {
                if (this.directMethodProxy != null)
                {
                    return (ClientProxy)this.directMethodProxy;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.DirectMethodProxy";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is ClientProxy)
                    {
                        return (ClientProxy)value;
                    }
                }
                else
                {
                    return WebConfigUtils.GetDirectMethodProxyFromWebConfig(this.Site);
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.DirectMethodProxy;
            }
            set
            {
                this.directMethodProxy = value;
            }
        }

        /// <summary>
        /// Gets or Sets the IDMode. Can be set at Page level in ResourceManager, Session["Ext.Net.IDMode"], Application["Ext.Net.IDMode"] and web.config.
        /// </summary>
        [Description("Gets or Sets the IDMode. Can be set at Page level in ResourceManager, Session[\"Ext.Net.IDMode\"], Application[\"Ext.Net.IDMode\"] and web.config.")]
        [Category("Config Options")]
        [DefaultValue(IDMode.Legacy)]
        public override IDMode IDMode
        {
            // Same three-tier resolution as AjaxViewStateMode, with web.config used at design
            // time.
            get
            {
                if (this.idMode != null)
                {
                    return (IDMode)this.idMode;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.IDMode";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is IDMode)
                    {
                        return (IDMode)value;
                    }
                }
                else
                {
                    return WebConfigUtils.GetIDModeFromWebConfig(this.Site);
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.IDMode;
            }
            set
            {
                this.idMode = value;
            }
        }

        /// <summary>
        /// Resolves every registered enum placeholder into serialised list-item JSON and stores it
        /// in enumDataPlaceHolderValue under the same GUID. The spec either names an enum type
        /// directly or names a data source and property whose metadata type gives the enum.
        /// </summary>
        [Description("")]
        private void CalcEnumDataPlaceHolder()
        {
            // With no enum placeholders registered nothing is computed, and
            // ReplaceDataPlaceHolderValue finds no keys to substitute.
            if (this.enumDataPlaceHolderInfo.Count > 0)
            {
                // Either separator marks the data-source form; '#' also marks a constant.
                char[] splitChar = {'#', '|'};

                foreach (KeyValuePair<string, string> pair in this.enumDataPlaceHolderInfo)
                {
                    BasicDataType dataType = BasicDataType.NameValueType;
                    string typeFullName = null;

                    //Eg2: Party_PartyRoleName
                    if (pair.Value.IndexOfAny(splitChar) >= 0)
                    { 
                        // The split stops after the first separator, so A|B#C gives the parts A
                        // and B#C.
                        string[] parts = pair.Value.Split(splitChar, 2);
                        string typeName = parts[0];
                        string propertyName = parts[1];
                        // For a constant, the property name is taken from the data-source registry
                        // under the whole raw spec string rather than from the text after the
                        // separator.
                        bool isConstant = (pair.Value.IndexOf("#") >= 0); // #ConstantFullName 常量

                       
                            // Looks up the entity type registered for the data source name through
                            // RegisterDataSourceType.
                            string typeStr = GetDataSourceType(typeName);

							// This must run after typeStr is looked up, since both lookups use the
							// same registry.
							if (isConstant)
							{
								propertyName=GetDataSourceType(pair.Value);
							}

						// With no registered type, dataType stays NameValueType and typeFullName
						// stays null, so an empty list is written.
						if (typeStr != null && typeStr != "")
						{
                            // Persistent entity metadata is tried first, and general entity
                            // metadata is the fallback.
                            IEntityInfo entityInfo = MetadataEngineFactory.Engine.TryGetObject<IPersistentEntityInfo>(typeStr);
                            if (entityInfo == null)
                                entityInfo = MetadataEngineFactory.Engine.GetObject<IEntityInfo>(typeStr);
                            if (entityInfo != null)
                            {
                                foreach (IPropertyInfo property in entityInfo.GetAllProperties())
                                {
                                    // The property match ignores case; for example partyrolename
                                    // matches PartyRoleName.
                                    if (string.Compare(property.Name, propertyName, true) == 0)
                                    {
                                        dataType = property.DataType.BasicType;
                                        typeFullName = property.DataType.FullTypeName;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    //Eg1: Organization.WorkKind
                    else  
                    {
                        // Here the spec is itself the full enum type name.
                        typeFullName = pair.Value;
                    }


                    // A fresh writer per placeholder means each stored value is one standalone
                    // JSON array.
                    StringWriter strWriter = new StringWriter();
                    JsonTextWriter jtWriter = new JsonTextWriter(strWriter);
                    ListItemCollectionJsonConverter convert = new ListItemCollectionJsonConverter();

                    ListItemCollection<ListItem> items = new ListItemCollection<ListItem>();
                    // Only NameValueType properties yield items; an entity-typed or scalar
                    // property, or an unresolved type, produces an empty collection.
                    if (typeFullName != null && typeFullName != "" && dataType.Equals(BasicDataType.NameValueType))
                    {
                        IEnumInfo info = MetadataEngineFactory.Engine.GetObject<IEnumInfo>(typeFullName);
                        if (info != null)
                        {
                            foreach (var item in info.Items)
                            {
                                // Labels use the alias in the request culture, while values use
                                // the enum item name.
                                string text = item.Alias.GetValue(GetCultureInfo());
                                items.Add(new ListItem(text, item.Name));
                            }
                        }
                    }
                   
                    // An empty collection is still written and stored, so every placeholder gets a
                    // replacement even if its enum can't be found.
                    convert.WriteJson(jtWriter, items, null);
                    this.enumDataPlaceHolderValue.Add(pair.Key, strWriter.GetStringBuilder().ToString());
                }
            }
        }

        /// <summary>
        /// Builds a check box group items literal from an enum: each item's name, its localized
        /// alias as boxLabel and its value as inputValue. It returns "" when the enum doesn't
        /// exist.
        /// </summary>
        public string GetCheckBoxGroupData(string fullTypeName)
        {
            StringBuilder data = null;
                // GetObject can return null, which this method checks; that case gives "".
                IEnumInfo info = MetadataEngineFactory.Engine.GetObject<IEnumInfo>(fullTypeName);
                if (info != null)
                {
                    string text =string.Empty;
                    data = new StringBuilder();
                    data.Append("[");
                    foreach (var item in info.Items)
                    {
                        text = HttpUtility.JavaScriptStringEncode(item.Alias.GetValue(GetCultureInfo()));
                        data.Append("{");
                        data.Append(string.Format("name:'{0}',boxLabel:'{1}',inputValue:'{2}'",
                            item.Name,
                            text,
                            item.Value));
                        data.Append("},");
                    }

                    // An enum with no items leaves "[", so nothing is trimmed and the result is
                    // [].
                    if (data.ToString().EndsWith(","))
                    {
                        data.Remove(data.Length - 1, 1);
                    }
                    data.Append("]");
                    return data.ToString();
                }

            // The empty string, as opposed to [], tells the caller that no enum metadata was
            // found.
            return "";            
        }

        /// <summary>
        /// Builds radio group items for an enum; every radio shares one name built from dataIndex
        /// and the enum's short name, so they act as one group and submit the item name.
        /// </summary>
        public string GetRadioGroupData(string fullTypeName, string dataIndex="")
        {
            StringBuilder data = null;
            IEnumInfo info = MetadataEngineFactory.Engine.GetObject<IEnumInfo>(fullTypeName);
            if (info != null)
            {
                string text = string.Empty;
                data = new StringBuilder();
                data.Append("[");

                // For dataIndex Status and type A.B.OrderState the name is Status_OrderState; with
                // the default dataIndex it is _OrderState, and a type name without dots is used
                // whole.
                string name = string.Format("{0}_{1}", dataIndex,fullTypeName.Substring( fullTypeName.LastIndexOf(".")+1));

                foreach (var item in info.Items)
                {
                    text = HttpUtility.JavaScriptStringEncode(item.Alias.GetValue(GetCultureInfo()));
                    data.Append("{");
                    data.Append(string.Format("name:'{0}',boxLabel:'{1}',inputValue:'{2}'",
                        name,
                        text,
                        item.Name));
                    data.Append("},");
                }

                if (data.ToString().EndsWith(","))
                {
                    data.Remove(data.Length - 1, 1);
                }
                data.Append("]");
                return data.ToString();
            }

            return "";
        }

        /// <summary>
        /// Replaces every enum placeholder GUID in a script with its computed JSON; GUID keys don't
        /// collide with each other or with ordinary script text.
        /// </summary>
        [Description("")]
        private string ReplaceDataPlaceHolderValue(string value)
        {
            string result = value;
            foreach (KeyValuePair<string, string> pair in this.enumDataPlaceHolderValue)
            {
                // The IndexOf check skips the replace when the script doesn't contain the
                // placeholder.
                if (result.IndexOf(pair.Key) >= 0)
                {
                    result = result.Replace(pair.Key, pair.Value);
                }
            }
            return result;
        }

        /// <summary>
        /// Rewrites the client init scripts that contain enum placeholders, keeping the original
        /// order of the script bag.
        /// </summary>
        [Description("")]
        internal void BuildValrelioScriptBlock()
        {
            // An empty bag means there is nothing to rewrite, so enum data isn't computed either.
            if (this.ScriptClientInitBag.Count > 0)
            {
                InsertOrderedDictionary<string, string> dict = new InsertOrderedDictionary<string, string>();  //重排顺序

                //枚举延时计算
                CalcEnumDataPlaceHolder();

                foreach (KeyValuePair<string, string> pair in this.ScriptClientInitBag)
                {
                    // Only scripts registered through GenEnumDataPlaceHolder or
                    // GenDictDataPlaceHolder are searched; others are copied unchanged.
                    string newValue = this.delayClientInitIDList.IndexOf(pair.Key) >= 0
                                          ? ReplaceDataPlaceHolderValue(pair.Value)
                                          : pair.Value;
                    dict.Add(pair.Key, newValue);
                }

                // Values can't be changed while the bag is being enumerated, so the rewritten
                // pairs were collected first and now refill the cleared bag in the same order.
                this.ScriptClientInitBag.Clear();
                foreach (KeyValuePair<string, string> pair in dict)
                {
                    this.ScriptClientInitBag.Add(pair.Key, pair.Value);
                }
            }
        }

        /// <summary>
        /// Gets or Sets the current Theme. Can be set at Page level in ResourceManager, Session["Ext.Net.Theme"], Application["Ext.Net.Theme"] and web.config.
        /// </summary>
        [Description("Gets or Sets the current Theme. Can be set at Page level in ResourceManager, Session[\"Ext.Net.Theme\"], Application[\"Ext.Net.Theme\"] and web.config.")]
        [Category("Config Options")]
        [DefaultValue(Theme.Default)]
        public override Theme Theme
        {
            // Same resolution chain as PageName with key Valrelio.Net.Theme; a stored value that
            // is not a Theme is ignored.
            get
            {
                if (this.theme != null)
                {
                    return (Theme)this.theme;
                }

                
                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.Theme";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is Theme)
                    {
                        return (Theme)value;
                    }
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.Theme;
                
            }
            set
            {
                this.theme = value;
            }
        }

        /// <summary>
        /// Finds property metadata along a dotted path, recursing into each property's type: for
        /// entity Order and path Customer.Name it finds Customer on Order and then Name on
        /// Customer's type. It returns null if any step is missing.
        /// </summary>
        [Description("")]
        private IPropertyInfo GetEntityProperty(string entityType, string propertyName)
        {
            IPropertyInfo property = null;
            if (entityType != null && entityType != "")
            {
                IEntityInfo info = MetadataEngineFactory.Engine.TryGetObject<IPersistentEntityInfo>(entityType);
                if (info == null)
                    info = MetadataEngineFactory.Engine.GetObject<IEntityInfo>(entityType);
                if (info != null)
                {
                    // The split stops after the first dot, so only the first segment is matched
                    // here and the rest goes to the recursive call.
                    string[] nameParts = propertyName.Split(new char[] { '.' }, 2);
                    if( nameParts.Length>0)
                    {
                        foreach( IPropertyInfo pInfo in info.GetAllProperties())
                        {
                            if (string.Compare(pInfo.Name, nameParts[0], true) == 0)
                            {
                                // The recursion uses the property's DataType string as the next
                                // entity type name.
                                if (nameParts.Length > 1)
                                {
                                    property = GetEntityProperty(pInfo.DataType.ToString(), nameParts[1]);
                                    break;
                                }
                                else
                                {
                                    property = pInfo;
                                    break;
                                }
                            }
                        }

                    }
                }
            }

            return property;
        }

        /// <summary>
        /// Returns "name" for enum-typed properties, the key property name of the referenced entity
        /// for entity-typed properties, and "" for any other type or a missing property.
        /// </summary>
        [Description("")]
        internal string GetKeyField(string entityType, string propertyName)
        {
            IPropertyInfo property = GetEntityProperty(entityType, propertyName);

            string keyField = "";

            if (property != null)
            {
                // Only the two listed basic types set a key field; all other types keep the
                // default "".
                switch (property.DataType.BasicType)
                {
                    case BasicDataType.NameValueType:
                        keyField = "name";
                        break;
                    // For an entity reference, the key is the referenced entity's key property,
                    // not the property itself.
                    case BasicDataType.Entity:
                        string type = property.DataType.FullTypeName;
                        IEntityInfo entityInfo = MetadataEngineFactory.Engine.TryGetObject<IEntityInfo>(type);
						keyField = entityInfo.EntityKey.PropertyName;
                        break;
                }
            }

            return keyField;
        }

        /// <summary>
        /// Returns the basic type's enum name, for example NameValueType, or "" when the path can't
        /// be resolved.
        /// </summary>
        [Description("")]
        internal string GetDataType(string entityType, string propertyName)
        {
            IPropertyInfo property = GetEntityProperty(entityType, propertyName);

            string dataType = "";

            if (property != null)
            {
                dataType = property.DataType.BasicType.ToString();
            }

            return dataType;
        }

        /// <summary>
        /// A property that can't be found counts as not multilingual.
        /// </summary>
        [Description("")]
        internal bool GetMultilingual(string entityType, string propertyName)
        {
            IPropertyInfo property = GetEntityProperty(entityType, propertyName);
            bool multilingual = false;
            if (property != null)
            {
                multilingual = property.IsMultilingual;
            }

            return multilingual;
        }

        /// <summary>
        /// A property that can't be found counts as not nullable.
        /// </summary>
        [Description("")]
        internal bool GetNullable(string entityType, string propertyName) 
        {
            IPropertyInfo property = GetEntityProperty(entityType, propertyName);
            bool nullable = false;
            if (property != null)
            {
                nullable = property.IsNullable;
            }

            return nullable;
        }

        #endregion Configuration Options

        #endregion Ordered

        #region Global Settings and Session Context

        #region options ordered

        /// <summary>
        /// Specifies whether the Ext.NET ResourceManager will output GZip Embedded JavaScript and Css Resources. Default is 'True'. Can be set within Session["Ext.Net.GZip"], Application["Ext.Net.GZip"] and web.config.
        /// </summary>
        [Description("Specifies whether the Ext.NET ResourceManager will output GZip Embedded JavaScript and Css Resources. Default is 'True'. Can be set within Session[\"Ext.Net.GZip\"], Application[\"Ext.Net.GZip\"] and web.config.")]
        [Category("Config Options")]
        [DefaultValue(true)]
        public override bool GZip
        {
            // Boolean settings use HasValue to tell an explicit false from unset; after that,
            // Application, Session and global settings are tried, with no web.config branch.
            get
            {
                if (this.gzip.HasValue)
                {
                    return this.gzip.Value;
                }

                
                
                    if (!this.DesignMode && HttpContext.Current != null)
                    {
                        const string KEY = "Valrelio.Net.GZip";
                        object value = HttpContext.Current.Application[KEY];
                        if (value == null)
                        {
                            value = ResourceManager.Session(KEY);
                        }

                        if (value != null && value is Boolean)
                        {
                            return (bool)value;
                        }
                    }

                    return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.GZip;
                
            }
            set
            {
                this.gzip = value;
            }
        }

        /// <summary>
        /// Specifies whether the Ext.NET ResourceManager will output 'clean' Url's when linking to Embedded Resources. Default is 'True'. Can be set at Page level in ResourceManager, Session["Ext.Net.CleanResourceUrl"], Application["Ext.Net.CleanResourceUrl"] and web.config.
        /// </summary>
        [Description("Specifies whether the Ext.NET ResourceManager will output 'clean' Url's when linking to Embedded Resources. Default is 'True'. Can be set at Page level in ResourceManager, Session[\"Ext.Net.CleanResourceUrl\"], Application[\"Ext.Net.CleanResourceUrl\"] and web.config.")]
        [DefaultValue(true)]
        [Category("Config Options")]
        public override bool CleanResourceUrl
        {
            // Read by GetWebResourceUrl: when false, product resources fall back to standard
            // WebResource URLs even if a handler exists.
            get
            {
                if (this.cleanResourceUrl.HasValue)
                {
                    return this.cleanResourceUrl.Value;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.CleanResourceUrl";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is Boolean)
                    {
                        return (bool)value;
                    }
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.CleanResourceUrl;
            }
            set
            {
                this.cleanResourceUrl = value;
            }
        }

        /// <summary>
        /// Gets or Sets the InitScriptMode. Can be set at Page level in ResourceManager, Session["Ext.Net.InitScriptMode"], Application["Ext.Net.InitScriptMode"] and web.config.
        /// </summary>
        [Category("Config Options")]
        [Description("Gets or Sets the InitScriptMode. Can be set at Page level in ResourceManager, Session[\"Ext.Net.InitScriptMode\"], Application[\"Ext.Net.InitScriptMode\"] and web.config.")]
        [DefaultValue(InitScriptMode.Inline)]
        public override InitScriptMode InitScriptMode
        {
            // Same three-tier resolution as AjaxViewStateMode, with web.config read through Site
            // at design time.
            get
            {
                if (this.initScriptMode != null)
                {
                    return (InitScriptMode)this.initScriptMode;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.InitScriptMode";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is InitScriptMode)
                    {
                        return (InitScriptMode)value;
                    }
                }
                else
                {
                    return WebConfigUtils.GetInitScriptModeFromWebConfig(this.Site);
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.InitScriptMode;
            }
            set
            {
                this.initScriptMode = value;
            }
        }

        /// <summary>
        /// Determines how or if the required Scripts should be rendered to the Page. Can be set at Page level in ResourceManager, Session["Ext.Net.RenderScripts"], Application["Ext.Net.RenderScripts"] and web.config.
        /// </summary>
        [Description("Determines how or if the required Scripts should be rendered to the Page. Can be set at Page level in ResourceManager, Session[\"Ext.Net.RenderScripts\"], Application[\"Ext.Net.RenderScripts\"] and web.config.")]
        [Category("Config Options")]
        [DefaultValue(ResourceLocationType.CdnPath)]
        public override ResourceLocationType RenderScripts
        {
            // Resolved from the control, Application, Session and then global settings;
            // GetThemeUrl's sibling RenderStyles works the same way.
            get
            {
                if (this.renderScripts != null)
                {
                    return (ResourceLocationType)this.renderScripts;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.RenderScripts";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is ResourceLocationType)
                    {
                        return (ResourceLocationType)value;
                    }
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.RenderScripts;
            }
            set
            {
                this.renderScripts = value;
            }
        }

        /// <summary>
        /// Determines how or if the required Styles should be rendered to the Page. Can be set at Page level in ResourceManager, Session["Ext.Net.RenderStyles"], Application["Ext.Net.RenderStyles"] and web.config.
        /// </summary>
        [Description("Determines how or if the required Styles should be rendered to the Page. Can be set at Page level in ResourceManager, Session[\"Ext.Net.RenderStyles\"], Application[\"Ext.Net.RenderStyles\"] and web.config.")]
        [Category("Config Options")]
        [DefaultValue(ResourceLocationType.CdnPath)]
        public override ResourceLocationType RenderStyles
        {
            // Decides how GetThemeUrl builds stylesheet URLs: embedded handler, file path under
            // ResourcePath, or external link.
            get
            {
                if (this.renderStyles != null)
                {
                    return (ResourceLocationType)this.renderStyles;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.RenderStyles";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is ResourceLocationType)
                    {
                        return (ResourceLocationType)value;
                    }
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.RenderStyles;
            }
            set
            {
                this.renderStyles = value;
            }
        }

        /// <summary>
        /// Gets the prefix of the Url path to the base ~/Ext.Net/ folder containing the resources files for this project. The path can be Absolute or Relative. Can be set at Page level in ResourceManager, Session["Ext.Net.ResourcePath"], Application["Ext.Net.ResourcePath"] and web.config.
        /// </summary>
        [Description("Gets the prefix of the Url path to the base ~/Ext.Net/ folder containing the resources files for this project. The path can be Absolute or Relative. Can be set at Page level in ResourceManager, Session[\"Ext.Net.ResourcePath\"], Application[\"Ext.Net.ResourcePath\"] and web.config.")]
        [Category("Config Options")]
        [DefaultValue("~/Ext.Net/")]
        public override string ResourcePath
        {
            // Used as the prefix for file-path resources in GetThemeUrl and ConvertToFilePath; it
            // is resolved from the control, Application, Session, then global settings.
            get
            {
                if (this.resourcePath != null)
                {
                    return this.resourcePath;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.ResourcePath";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is String)
                    {
                        return (string)value;
                    }

                }


                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.ResourcePath;
            }
            set
            {
                this.resourcePath = value;
            }
        }

        /// <summary>
        /// Specifies whether the Scripts should be rendered in Release or Debug mode. Default is Release. Can be set at Page level in ResourceManager, Session["Ext.Net.ScriptMode"], Application["Ext.Net.ScriptMode"] and web.config.
        /// </summary>
        [Category("Config Options")]
        [DefaultValue(ScriptMode.Release)]
        [Description("Specifies whether the Scripts should be rendered in Release or Debug mode. Default is Release. Can be set at Page level in ResourceManager, Session[\"Ext.Net.ScriptMode\"], Application[\"Ext.Net.ScriptMode\"] and web.config.")]
        public override ScriptMode ScriptMode
        {
            // Also selects the -debug.js variants in BuildScripts(bool); web.config is read at
            // design time.
            get
            {
                if (this.scriptMode != null)
                {
                    return (ScriptMode)this.scriptMode;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.ScriptMode";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is ScriptMode)
                    {
                        return (ScriptMode)value;
                    }
                }
                else
                {
                    return WebConfigUtils.GetScriptModeFromWebConfig(this.Site);
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.ScriptMode;
            }
            set
            {
                this.scriptMode = value;
            }
        }

        /// <summary>
        /// Specifies whether the scripts rendered to the page should be formatted. 'True' = formatting, 'False' = minified/compressed. Default is 'False'. Can be set at Page level in ResourceManager, Session["Ext.Net.SourceFormatting"], Application["Ext.Net.SourceFormatting"] and web.config.
        /// </summary>
        [Description("Specifies whether the scripts rendered to the page should be formatted. 'True' = formatting, 'False' = minified/compressed. Default is 'False'. Can be set at Page level in ResourceManager, Session[\"Ext.Net.SourceFormatting\"], Application[\"Ext.Net.SourceFormatting\"] and web.config.")]
        [Category("Config Options")]
        [DefaultValue(false)]
        public override bool SourceFormatting
        {
            // Same boolean resolution as GZip, using key Valrelio.Net.SourceFormatting.
            get
            {
                if (this.sourceFormatting.HasValue)
                {
                    return this.sourceFormatting.Value;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.SourceFormatting";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is Boolean)
                    {
                        return (bool)value;
                    }
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.SourceFormatting;
            }
            set
            {
                this.sourceFormatting = value;
            }
        }

        #endregion options ordered

        #region ReadOnly, EditorBrowsable and Browsability

        /// <summary>
        /// Returns the stylesheet URL for a theme according to RenderStyles, or "" when no style is
        /// registered for that theme.
        /// </summary>
        [Description("")]
        public override string GetThemeUrl(Theme theme)
        {
            ResourceLocationType mode = this.RenderStyles;

            // The default theme is the stock Ext stylesheet, which is not in the style list and is
            // handled separately.
            if (theme == Theme.Default)
            {
                switch (mode)
                {
                    // Scripts.CdnPath
                    case ResourceLocationType.CdnPath:
                        return this.GetWebResourceUrl("Ext.Net.Build.Ext.Net.extjs.resources.css.ext-all-embedded.css");

                    // Scripts.FilePath
                    case ResourceLocationType.FilePath:
                        // ConvertToFilePath turns the resource name into a file under
                        // ResourcePath, for example extjs/resources/css/ext-all.css.
                        return this.ConvertToFilePath("Ext.Net.Build.Ext.Net.extjs.resources.css.ext-all.css");

                    // Scripts.CacheFlyPath
                    case ResourceLocationType.CustomPath:
                    case ResourceLocationType.CacheFlyPath:
                        return this.GetCacheFlyLink("resources/css/ext-all.css");
                }
            }

            // Non-default themes, including the three added in Resources, are matched by their
            // Theme value in the style list.
            foreach (ClientStyleItem style in this.GetStyles())
            {
                if (style.Theme.Equals(theme))
                {
                    switch (mode)
                    {
                        case ResourceLocationType.CdnPath:
                            return this.GetWebResourceUrl(style.Type, style.PathEmbedded);

                        case ResourceLocationType.FilePath:
                            return this.ResolveUrl(this.ResourcePath + style.Path);

                        // External mode falls back to the embedded URL when the style has no
                        // external link.
                        case ResourceLocationType.CacheFlyPath:
                            if (StringUtils.IsEmpty(style.CacheFly))
                            {
                                return this.GetWebResourceUrl(style.Type, style.PathEmbedded);
                            }
                            else
                            {
                                return style.CacheFly;
                            }
                        // Custom mode falls back to a file under ResourcePath rather than the
                        // embedded resource.
                        case ResourceLocationType.CustomPath:
                            if (StringUtils.IsEmpty(style.CacheFly))
                            {
                                return this.ResolveUrl(this.ResourcePath + style.Path);
                            }
                            else
                            {
                                return style.CacheFly;
                            }
                    }
                }
            }

            // Returned for an unknown theme, or when the default theme's mode matches none of the
            // cases.
            return string.Empty;
        }

        /// <summary>
        /// Changes the stored theme and queues a client script that switches the page stylesheet to
        /// that theme's URL.
        /// </summary>
        [Description("")]
        public void SetTheme(Theme theme)
        {
            this.Theme = theme;

            string url = this.GetThemeUrl(theme);
            string script = "Ext.net.ResourceMgr.setTheme(\"{0}\");";

            // The URL is filled into the script template as its argument.
            this.AddScript(script, url);
        }

        /// <summary>
        /// Gets or Sets the current script Adapter. Can be set at Page level in ResourceManager, Session["Ext.Net.ScriptAdapter"], Application["Ext.Net.ScriptAdapter"] and web.config.
        /// </summary>
        [Category("Config Options")]
        [Description("Gets or Sets the current script Adapter. Can be set at Page level in ResourceManager, Session[\"Ext.Net.ScriptAdapter\"], Application[\"Ext.Net.ScriptAdapter\"] and web.config.")]
        [DefaultValue(ScriptAdapter.Ext)]
        public override ScriptAdapter ScriptAdapter
        {
            // Same three-tier resolution as AjaxViewStateMode, with web.config read at design
            // time.
            get
            {
                if (this.scriptAdapter != null)
                {
                    return (ScriptAdapter)this.scriptAdapter;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.ScriptAdapter";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is ScriptAdapter)
                    {
                        return (ScriptAdapter)value;
                    }
                }
                else
                {
                    return WebConfigUtils.GetScriptAdapterFromWebConfig(this.Site);
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.ScriptAdapter;
            }
            set
            {
                this.scriptAdapter = value;
            }
        }

        /// <summary>
        /// Unlike the other settings, the resolved value is written back to the field, so later
        /// reads return it even if Application or Session changes.
        /// </summary>
        [Description("Gets or Sets the current script Adapter. Can be set at Page level in ResourceManager, Session[\"Ext.Net.ScriptAdapter\"], Application[\"Ext.Net.ScriptAdapter\"] and web.config.")]
        [DefaultValue(StateProvider.PostBack)]
        [Category("Config Options")]
        public override StateProvider StateProvider
        {
            get
            {
                if (this.stateProvider != null)
                {
                    return (StateProvider)this.stateProvider;
                }

                // Control only reaches here when the field is null, so MVC pages always get None
                // unless a value was set explicitly.
                if (this.IsMVC)
                {
                    if (this.stateProvider == null || (StateProvider)this.stateProvider == StateProvider.PostBack)
                    {
                        this.stateProvider = StateProvider.None;
                        return (StateProvider)this.stateProvider;
                    }
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.StateProvider";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is StateProvider)
                    {
                        // Caching the Application or Session value means it is read once per
                        // control instance.
                        this.stateProvider = (StateProvider)value;
                        return (StateProvider)this.stateProvider;
                    }
                }
                else
                {
                    // At design time or without a request, the web.config value is cached as well.
                    this.stateProvider = WebConfigUtils.GetStateProviderFromWebConfig(this.Site);
                    return (StateProvider)this.stateProvider;
                }

                // The global settings value is the final fallback and is cached as well.
                this.stateProvider = VALRELIO.Runtime.WebControls.GlobalConfig.Settings.StateProvider;
                return (StateProvider)this.stateProvider;
            }
            set
            {
                this.stateProvider = value;
            }
        }

        /// <summary>
        /// Specifies whether to render the QuickTips. Provides attractive and customizable tooltips for any element. 'True' = QuickTips enabled, 'False' = QuickTips disabled. Default is 'True'. Can be set at Page level in ResourceManager, Session["Ext.Net.QuickTips"], Application["Ext.Net.QuickTips"] and web.config.
        /// </summary>
        [Category("Config Options")]
        [Description("Specifies whether to render the QuickTips. Provides attractive and customizable tooltips for any element. 'True' = QuickTips enabled, 'False' = QuickTips disabled. Default is 'True'. Can be set at Page level in ResourceManager, Session[\"Ext.Net.QuickTips\"], Application[\"Ext.Net.QuickTips\"] and web.config.")]
        [ConfigOption]
        [DefaultValue(true)]
        public override bool QuickTips
        {
            // Same boolean resolution as GZip, using key Valrelio.Net.QuickTips; serialised as a
            // config option.
            get
            {
                if (this.quickTips.HasValue)
                {
                    return this.quickTips.Value;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.QuickTips";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is Boolean)
                    {
                        return (bool)value;
                    }
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.QuickTips;
            }
            set
            {
                this.quickTips = value;
            }
        }

        /// <summary>
        /// Specifies language of the ExtJS resources to use. Can be set at Page level in ResourceManager, Session["Ext.Net.Locale"], Application["Ext.Net.Locale"] and web.config.
        /// </summary>
        [Description("Specifies language of the ExtJS resources to use.")]
        [Category("Config Options")]
        [DefaultValue("")]
        public override string Locale
        {
            // Resolved from the control, Application, Session and global settings; an empty global
            // value falls back to the thread's UI culture. RegisterLocale also accepts "client"
            // and "ignore" here.
            get
            {
                if (this.locale != null)
                {
                    return this.locale;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.Locale";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is String)
                    {
                        return (string)value;
                    }
                }

                // The thread culture is used only when global settings give nothing.
                var locale = VALRELIO.Runtime.WebControls.GlobalConfig.Settings.Locale;
                if (StringUtils.IsEmpty(locale))
                {
                    // A control with no Page gets "" instead of the thread culture.
                    if (this.Page == null)
                    {
                        return "";
                    }
                    // The culture name comes in dash form, for example en-US.
                    return Thread.CurrentThread.CurrentUICulture.ToString();
                }
                return locale;
            }
            set
            {
                this.locale = value;
            }
        }

        /// <summary>
        /// Specifies a custom namespace prefix to use for the DirectMethods.
        /// </summary>
        [Description("Specifies a custom namespace prefix to use for the DirectMethods.")]
        [Category("Config Options")]
        [DefaultValue("Ext.net.DirectMethods")]
        public override string DirectMethodNamespace
        {
            // An explicitly set empty string counts as unset here, because the check is IsNotEmpty
            // rather than a null check.
            get
            {
                if (StringUtils.IsNotEmpty(this.directMethodNamespace))
                {
                    return this.directMethodNamespace;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.DirectMethodNamespace";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is String)
                    {
                        return (string)value;
                    }
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.DirectMethodNamespace;
            }
            set
            {
                this.directMethodNamespace = value;
            }
        }

        /// <summary>
        /// Remove ViewState data from page's rendering.
        /// </summary>
        [Description("Remove ViewState data from page's rendering.")]
        [DefaultValue(false)]
        [Category("Config Options")]
        public override bool DisableViewState
        {
            // Same boolean resolution as GZip with key Valrelio.Net.DisableViewState.
            get
            {
                if (this.disableViewState.HasValue)
                {
                    return this.disableViewState.Value;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.DisableViewState";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is Boolean)
                    {
                        return (bool)value;
                    }
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.DisableViewState;
            }
            set
            {
                this.disableViewState = value;

                // Outside design mode the setter also sets the static DisableViewStateStatic flag,
                // which is shared by every instance in the process.
                if (!this.DesignMode)
                {
                    ResourceManager.DisableViewStateStatic = value;
                }
            }
        }

        /// <summary>
        /// Rethrow ajax exceptions from catch sections. Default is 'False'. Can be set within Session["Ext.Net.RethrowAjaxExceptions"], Application["Ext.Net.RethrowAjaxExceptions"] and web.config.
        /// </summary>
        [Description("Rethrow ajax exceptions from catch sections. Default is 'False'. Can be set within Session[\"Ext.Net.RethrowAjaxExceptions\"], Application[\"Ext.Net.RethrowAjaxExceptions\"] and web.config.")]
        [Category("Config Options")]
        [DefaultValue(false)]
        public override bool RethrowAjaxExceptions
        {
            // Same boolean resolution as GZip with key Valrelio.Net.RethrowAjaxExceptions.
            get
            {
                if (this.rethrowAjaxExceptions.HasValue)
                {
                    return this.rethrowAjaxExceptions.Value;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.RethrowAjaxExceptions";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is Boolean)
                    {
                        return (bool)value;
                    }
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.RethrowAjaxExceptions;
            }
            set
            {
                this.rethrowAjaxExceptions = value;
            }
        }

        /// <summary>
        /// Show warning dialog on ajax event failure  Default is 'True'. Can be set within Session["Ext.Net.ShowWarningOnAjaxFailure"], Application["Ext.Net.ShowWarningOnAjaxFailure"] and web.config.
        /// </summary>
        [Description("Show warning dialog on ajax event failureDefault is 'True'. Can be set within Session[\"Ext.Net.ShowWarningOnAjaxFailure\"], Application[\"Ext.Net.ShowWarningOnAjaxFailure\"] and web.config.")]
        [Category("Config Options")]
        [DefaultValue(true)]
        public override bool ShowWarningOnAjaxFailure
        {
            // Same boolean resolution as GZip with key Valrelio.Net.ShowWarningOnAjaxFailure.
            get
            {
                if (this.showWarningOnAjaxFailure.HasValue)
                {
                    return this.showWarningOnAjaxFailure.Value;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.ShowWarningOnAjaxFailure";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is Boolean)
                    {
                        return (bool)value;
                    }
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.ShowWarningOnAjaxFailure;
            }
            set
            {
                this.showWarningOnAjaxFailure = value;
            }
        }

        /// <summary>
        /// If true then load/save event's viewstate. Can be set within Session["Ext.Net.ManageEventsViewState"], Application["Ext.Net.ManageEventsViewState"] and web.config.
        /// </summary>
        [DefaultValue(false)]
        [Category("Config Options")]
        [Description("If true then load/save event's viewstate. Can be set within Session[\"Ext.Net.ManageEventsViewState\"], Application[\"Ext.Net.ManageEventsViewState\"] and web.config.")]
        public override bool ManageEventsViewState
        {
            // Same boolean resolution as GZip with key Valrelio.Net.ManageEventsViewState.
            get
            {
                if (this.manageEventsViewState.HasValue)
                {
                    return this.manageEventsViewState.Value;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.ManageEventsViewState";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is Boolean)
                    {
                        return (bool)value;
                    }
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.ManageEventsViewState;
            }
            set
            {
                this.manageEventsViewState = value;
            }
        }

        /// <summary>
        /// Gets or Sets the current debug module. Can be set at Page level in ResourceManager, Session["Ext.Net.Debug"], Application["Ext.Net.Debug"] and web.config.
        /// </summary>
        [Category("Config Options")]
        [Description("Gets or Sets the current debug module. Can be set at Page level in ResourceManager, Session[\"Ext.Net.Debug\"], Application[\"Ext.Net.Debug\"] and web.config.")]
        [DefaultValue(DebugConsole.None)]
        public override DebugConsole DebugConsole
        {
            // Same three-tier resolution as AjaxViewStateMode, with the web.config debug value
            // used at design time.
            get
            {
                if (this.debugConsole.HasValue)
                {
                    return this.debugConsole.Value;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.DebugConsole";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is DebugConsole)
                    {
                        return (DebugConsole)value;
                    }
                }
                else
                {
                    return WebConfigUtils.GetDebugFromWebConfig(this.Site);
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.DebugConsole;
            }
            set
            {
                this.debugConsole = value;
            }
        }

        /// <summary>
        /// Gets or Sets the LazyMode. Can be set at Page level in ResourceManager, Session["Ext.Net.LazyMode"], Application["Ext.Net.LazyMode"] and web.config.
        /// </summary>
        [Description("Gets or Sets the LazyMode. Can be set at Page level in ResourceManager, Session[\"Ext.Net.LazyMode\"], Application[\"Ext.Net.LazyMode\"] and web.config.")]
        [Category("Config Options")]
        [DefaultValue(LazyMode.None)]
        public override LazyMode LazyMode
        {
            // Same three-tier resolution as AjaxViewStateMode, with web.config read through Site
            // at design time.
            get
            {
                if (this.lazyMode != null)
                {
                    return (LazyMode)this.lazyMode;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.LazyMode";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is LazyMode)
                    {
                        return (LazyMode)value;
                    }
                }
                else
                {
                    return WebConfigUtils.GetLazyModeFromWebConfig(this.Site);
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.LazyMode;
            }
            set
            {
                this.lazyMode = value;
            }
        }

        /// <summary>
        /// If false then disabled fileds will not be submitted. Can be set within Session["Ext.Net.SubmitDisabled"], Application["Ext.Net.SubmitDisabled"] and web.config.
        /// </summary>
        [Description("If false then disabled fileds will not be submitted. Can be set within Session[\"Ext.Net.SubmitDisabled\"], Application[\"Ext.Net.SubmitDisabled\"] and web.config.")]
        [Category("Config Options")]
        [DefaultValue(true)]
        public override bool SubmitDisabled
        {
            // Same boolean resolution as GZip with key Valrelio.Net.SubmitDisabled.
            get
            {
                if (this.submitDisabled.HasValue)
                {
                    return this.submitDisabled.Value;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.SubmitDisabled";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is Boolean)
                    {
                        return (bool)value;
                    }
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.SubmitDisabled;
            }
            set
            {
                this.submitDisabled = value;
            }
        }

        /// <summary>
        /// String setting resolved like PageName, with key Valrelio.Net.Namespace.
        /// </summary>
        [Description("")]
        [Category("Config Options")]
        [DefaultValue("")]
        public override string Namespace
        {
            get
            {
                if (this._namespace != null)
                {
                    return this._namespace;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.Namespace";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is String)
                    {
                        return (string)value;
                    }
                }

                return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.Namespace;
            }
            set
            {
                this._namespace = value;
            }
        }

        /// <summary>
        /// String setting resolved like PageName, with key Valrelio.Net.LicenseKey.
        /// </summary>
        [Description("")]
        [DefaultValue("")]
        public override string LicenseKey
        {
            get
            {
                if (this.licenseKey != null)
                {
                    return this.licenseKey;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.LicenseKey";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is String)
                    {
                        return (string)value;
                    }
                }

				return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.LicenseKey;
            }
            set
            {
                this.licenseKey = value;
            }
        }

        /// <summary>
        /// String setting resolved like PageName, with key Valrelio.Net.EventHandler.
        /// </summary>
        [Description("")]
        [DefaultValue("__EventHandler")]
        public override string EventHandler
        {
            get
            {
                if (this.eventHandler != null)
                {
                    return this.eventHandler;
                }

                if (!this.DesignMode && HttpContext.Current != null)
                {
                    const string KEY = "Valrelio.Net.EventHandler";
                    object value = HttpContext.Current.Application[KEY];
                    if (value == null)
                    {
                        value = ResourceManager.Session(KEY);
                    }

                    if (value != null && value is String)
                    {
                        return (string)value;
                    }
                }
               
				return VALRELIO.Runtime.WebControls.GlobalConfig.Settings.EventHandler;
			}
            set
            {
                this.eventHandler = value;
            }
        }

        #endregion ReadOnly, EditorBrowsable and Browsability

        #endregion

        #region Private API

        /// <summary>
        /// Maps a stock Ext embedded resource name to a file URL under ResourcePath; any other name
        /// is returned unchanged.
        /// </summary>
        private string ConvertToFilePath(string resourceName)
        {
            string path = resourceName;

            // Removes the prefix and -embedded, turns dots into slashes, and restores the last
            // slash as the extension dot: extjs.resources.css.ext-all-embedded.css becomes
            // extjs/resources/css/ext-all.css.
            if (resourceName.StartsWith("Ext.Net.Build.Ext.Net"))
            {
                path = this.ResolveUrl(this.ResourcePath +
                   StringUtils.ReplaceLastInstanceOf(resourceName.Replace("Ext.Net.Build.Ext.Net.", "")
                                               .Replace("-embedded", "").Replace(".", "/"), "/", "."));
            }

            return path;
        }

        /// <summary>
        /// Tells whether a data source name already has a type, so controls can avoid registering
        /// it twice.
        /// </summary>
        [Description("")]
        internal bool IsDataSourceTypeRegistered(string name)
        {
            return dataSourceTypeBag.ContainsKey(name);
        }

        /// <summary>
        /// The first registration for a name wins; later calls with a different type are ignored.
        /// </summary>
        [Description("")]
        internal void RegisterDataSourceType(string name, string type)
        {
            if (!IsDataSourceTypeRegistered(name))
            {
                dataSourceTypeBag.Add(name, type);
            }
        }

        /// <summary>
        /// Used by CalcEnumDataPlaceHolder to turn a data source name, or a raw constant spec, into
        /// an entity type name.
        /// </summary>
        [Description("")]
        internal string GetDataSourceType(string name)
        {
            return dataSourceTypeBag[name];
        }


        /// <summary>
        /// Exposes the dictionary placeholder map so callers can read or replace it.
        /// </summary>
        public InsertOrderedDictionary<string, string> DictDataPlaceHolderInfo
        {
            get
            {
                return dictDataPlaceHolderInfo;
            }
            set
            {
                dictDataPlaceHolderInfo = value;
            }
        }         

        /// <summary>
        /// Exposes the map from dictionary placeholder to value; this class never fills it itself.
        /// </summary>
        public InsertOrderedDictionary<string, string> DictDataPlaceHolderValue
        {
            get 
            { 
                return dictDataPlaceHolderValue;
            }
            set 
            {
                dictDataPlaceHolderValue = value;
            }
        }

        /// <summary>
        /// Registers an enum field for deferred data: returns a fresh GUID for the field to embed
        /// in its init script, and marks that script for rewriting.
        /// </summary>
        [Description("")]
        internal string GenEnumDataPlaceHolder(IEnumField enumField)
        {
            // A new GUID per call keeps placeholders distinct even when several fields use the
            // same enum.
            string placeholder = Guid.NewGuid().ToString();

            enumDataPlaceHolderInfo.Add(placeholder, enumField.EnumType);
            delayClientInitIDList.Add(enumField.ClientInitID);

            return placeholder;
        }

        /// <summary>
        /// The dictionary counterpart of GenEnumDataPlaceHolder: it records the dictionary ID and
        /// marks the field's init script for rewriting.
        /// </summary>
        [Description("")]
        internal string GenDictDataPlaceHolder(IDictField dictField)
        {
            string placeholder = Guid.NewGuid().ToString();

            dictDataPlaceHolderInfo.Add(placeholder, dictField.DictID);
            delayClientInitIDList.Add(dictField.ClientInitID);

            return placeholder;
        }

        /// <summary>
        /// Loads each declared dictionary once by ID from the dictionary service, skipping IDs the
        /// service doesn't return.
        /// </summary>
        internal Dictionary<string, VALRELIO.Runtime.Ioc.IDictionary> GetDictData()
        {
            Dictionary<string, VALRELIO.Runtime.Ioc.IDictionary> dictData = null;
            // Dictionaries is created lazily and is never null, so a dictionary map is always
            // returned, possibly empty.
            if (Dictionaries != null)
            {
                dictData = new Dictionary<string, VALRELIO.Runtime.Ioc.IDictionary>();
                VALRELIO.Runtime.Ioc.IDictionary dictionary;
                foreach (VALRELIO.Runtime.WebControls.Dictionary dict in Dictionaries)
                {
                    // A repeated ID is fetched only once; the first declaration wins.
                    if (!dictData.ContainsKey(dict.DictID))
                    {
                        dictionary = _dictService.GetDictionary(dict.DictID);
                        if (dictionary != null)
                        {
                            dictData.Add(dict.DictID, dictionary);
                        }
                    }
                }
            }

            return dictData;
        }

         /// <summary>
         /// Resolved once when the class is first used and shared by every instance, so the service
         /// provider must be set up before any ResourceManager is used.
         /// </summary>
         private static VALRELIO.Runtime.Ioc.IDictionaryService _dictService = VALRELIO.Runtime.Ioc.IocServiceManager.Provider.GetService<VALRELIO.Runtime.Ioc.IDictionaryService>();

        #endregion Private API

        #endregion

        #endregion
    }
}
