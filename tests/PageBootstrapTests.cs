/*
 * Declares the page controller that the Boot page uses and tests what ResourceManager writes for a
 * page. The tests cover script and style URLs, links to a page's own files, the global bootstrap
 * script (params, user context, inherits, dictionaries, listeners), and conditional GET handling
 * for .jsx scripts. Several tests give their own Page directive with a server script, keeping only
 * the part of Head after its first newline.
 */
using System;
using System.IO;
using Xunit;

namespace Demo.Pages
{
    /// <summary>The page controller that the Boot page finds by its full name.</summary>
    public class BootController : VALRELIO.Runtime.WebUI.Controllers.PageUIController
    {
        /// <summary>
        /// The Boot test expects region:'EU' at the end of PageContext, after the user fields taken
        /// from the session.
        /// </summary>
        public override System.Collections.Generic.Dictionary<string, string> GetCustomPageContext()
        {
            return new System.Collections.Generic.Dictionary<string, string> { { "region", "EU" } };
        }
    }
}

namespace VALRELIO.Runtime.WebControls.Tests
{
    /// <summary>What ResourceManager writes into the page head, and .jsx caching.</summary>
    public class PageBootstrapTests
    {
        /// <summary>
        /// Holds no ResourceManager and no Ext.Net registration. Its first line is only the Page
        /// directive, which tests drop with Substring(IndexOf('\n')) when they need their own.
        /// </summary>
        public const string Head = "<%@ Page Language=\"C#\" %>\n<html><head runat=\"server\"><title>t</title></head><body><form runat=\"server\">\n";
        public const string Foot = "\n</form></body></html>";

        [Fact]
        public void ButtonWithActionIsCreatedInTheInitScript()
        {
            string page = PageHost.Render("ButtonAction.aspx", Head + "<v:ResourceManager runat=\"server\" /><v:Button ID=\"Save\" runat=\"server\" Text=\"Save\" Action=\"save\" />" + Foot).Body;

            Assert.Contains("new Ext.Button({id:\"Save\",xtype:\"button\",text:\"Save\",action:\"save\"});", page);
        }

        [Fact]
        public void ResourcesAndSettingsComeFromPropertyApplicationSessionAndWebConfig()
        {
            // PageWidth comes from Application, while PageHeight and BizComp come from Session,
            // all set in Page_Init. ScriptMode Debug selects the core-debug script, Locale de-DE
            // the lang-de script, and Theme Gray the xtheme-gray stylesheet. cultureKey is written
            // as de_DE, with an underscore.
            string page = PageHost.Render("Resources.aspx",
                "<%@ Page Language=\"C#\" %><script runat=\"server\">void Page_Init() { Application[\"Valrelio.Net.PageWidth\"] = \"800\"; Session[\"Valrelio.Net.PageHeight\"] = \"600\"; Session[\"Valrelio.Net.BizComp\"] = \"crm\"; }</script>"
                + Head.Substring(Head.IndexOf('\n')) + "<v:ResourceManager runat=\"server\" PageName=\"Orders\" ScriptMode=\"Debug\" Locale=\"de-DE\" Theme=\"Gray\" />" + Foot,
                "", "Accept-Language: de-DE").Body;

            Assert.Contains("src=\"/resource/gtpnet/gtpnet-core-debug-js/valrelio.axd?v=100\"", page);
            Assert.Contains("src=\"/resource/gtpnet/locale/gtpnet-lang-de-js/valrelio.axd?v=100\"", page);
            Assert.Contains("href=\"/resource/gtpnet/resources/css/xtheme-gray-embedded-css/valrelio.axd?v=100\"", page);
            Assert.Contains("Ext.net.ResourceMgr.init({pageName:\"Orders\",pageNamespace:\"Demo.Pages\",pageWidth:\"800\",pageHeight:\"600\",cultureKey:\"de_DE\",extendData:[],bizComp:\"crm\",", page);

            // With CleanResourceUrl off, scripts come from WebResource.axd; en-US adds no language
            // script; and RenderStyles FilePath links the stylesheet as a plain file path.
            string english = PageHost.Render("ResourcesPlain.aspx", Head + "<v:ResourceManager runat=\"server\" CleanResourceUrl=\"false\" Locale=\"en-US\" RenderStyles=\"FilePath\" Theme=\"Gray\" />" + Foot).Body;

            Assert.Contains("src=\"/WebResource.axd?d=", english);
            Assert.DoesNotContain("gtpnet-lang", english);
            Assert.Contains("href=\"/Ext.Net/gtpnet/resources/css/xtheme-gray-embedded.css\"", english);
        }

        [Fact]
        public void PageFilesAreLinkedOnlyWhenTheyExist()
        {
            // Each file gets the content "//" only so that it exists. Lib.js and Files.plugin.js
            // are never written, which is what the DoesNotContain checks at the end rely on.
            foreach (string file in new[] { "Demo/Pages/Files/Files.js", "Demo/Pages/Files/Files.css", "Demo/Base/Order/Order.js", "Common/Scripts/Lib.de-DE.js", "Demo/Pages/Files/Strings/Strings.de-DE.js" })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(PageHost.SiteDir, file)));
                File.WriteAllText(Path.Combine(PageHost.SiteDir, file), "//");
            }

            // Links are written relative to the page's folder Demo/Pages/Files, so site-root files
            // such as Common/Scripts sit three levels up and Demo/Base two levels up.
            string page = PageHost.Render("Demo/Pages/Files/Files.aspx", Head + "<v:ResourceManager runat=\"server\" PageName=\"Files\"><Includes>"
                + "<v:Include FileName=\"~/lib/extra.css\" Mode=\"Style\" /><v:Resource ResourceFullName=\"Demo.Pages.Files.Strings\" /><v:ScriptLibrary LibraryName=\"Lib\" />"
                + "</Includes><Inherits><v:Inherit PageFullName=\"Demo.Base.Order\" /></Inherits></v:ResourceManager>" + Foot, "", "Accept-Language: de-DE").Body;

            Assert.Contains("href=\"/lib/extra.css\"", page);
            Assert.Contains("href=\"Files.css\"", page);
            Assert.Contains("src=\"Strings/Strings.de-DE.js\"", page);
            // For the de-DE request only the culture-specific library file exists, and only that
            // file is linked.
            Assert.Contains("src=\"../../../Common/Scripts/Lib.de-DE.js\"", page);
            Assert.Contains("src=\"../../Base/Order/Order.js\"", page);
            Assert.Contains("src=\"Files.js\"", page);
            Assert.DoesNotContain("src=\"../../../Common/Scripts/Lib.js\"", page);
            Assert.DoesNotContain("Files.plugin.js", page);
        }

        [Fact]
        public void BootstrapCarriesParamsUserContextInheritsDictionariesAndListeners()
        {
            string page = PageHost.Render("Demo/Pages/Boot.aspx",
                "<%@ Page Language=\"C#\" %><script runat=\"server\">void Page_Init() { Session[\"VALRELIO.SessionContext\"] = new VALRELIO.Services.Identification.Context.UserContext { UserID = \"u1\", UserName = \"Ann O'Neil\", UserCode = \"A01\", DeptId = \"d1\", DeptName = \"Sales <EU>\", DeptFullName = \"Acme/Sales\" }; }</script>"
                + Head.Substring(Head.IndexOf('\n')) + "<v:ResourceManager runat=\"server\" PageName=\"Boot\"><Inherits><v:Inherit PageFullName=\"Demo.Base.Order\" /></Inherits>"
                + "<Dictionaries><v:Dictionary DictID=\"Region\" /><v:Dictionary DictID=\"Unknown\" /></Dictionaries>"
                + "<Listeners><BeforeAjaxRequest Handler=\"return ok(el);\" /><WindowResize Handler=\"fit(width);\" /></Listeners></v:ResourceManager>" + Foot,
                "_client_params_=orderId,mode&orderId=42&mode=edit").Body;

            Assert.Contains("Valrelio.net.Global.Params[\"orderId\"]=\"42\";Valrelio.net.Global.Params[\"mode\"]=\"edit\";", page);
            Assert.Contains("Valrelio.net.Global.PageContext={ userId:'u1', userName:'Ann O\\u0027Neil', userCode:'A01', deptId:'d1', deptName:'Sales \\u003cEU\\u003e', deptFullName:'Acme/Sales',region:'EU'};", page);
            Assert.Contains("Valrelio.net.Global.Inherits=['Demo.Base.Order'];", page);
            Assert.Contains("Valrelio.net.Global.Dictionaries=[{'dictid':'Region','dictData':[{id:'EU',text:'Europe',children:[{id:'DE',text:'Germany',leaf:true,cls:'file'}]},{id:'US',text:'United States',leaf:true,cls:'file'}]}];", page);
            // BeforeAjaxRequest is passed to onBeforeClientInitScript and WindowResize to
            // onAfterClientInitScript, each with its own argument list.
            Assert.Contains("Valrelio.net.Global.onBeforeClientInitScript({beforeajaxrequest:function(el,type,action,extraParams,o){return ok(el);}});", page);
            Assert.Contains("Valrelio.net.Global.onAfterClientInitScript({windowresize:function(width,height){fit(width);}});", page);
        }

        [Fact]
        public void JsxScriptAnswers304UntilTheFileChanges()
        {
            // Render writes the script once; the next two calls only re-request it, sending
            // If-Modified-Since equal to the returned Last-Modified and then two seconds earlier,
            // formatted with "R" in RFC 1123 style.
            PageHost.Response first = PageHost.Render("Script.jsx", "<%@ Page Language=\"C#\" Inherits=\"VALRELIO.Runtime.WebControls.VALRELIOPage\" ContentType=\"text/javascript\" %>var a = 1;");
            PageHost.Response cached = PageHost.Request("Script.jsx", "", "If-Modified-Since: " + first.Headers["Last-Modified"]);
            PageHost.Response changed = PageHost.Request("Script.jsx", "", "If-Modified-Since: " + DateTime.Parse(first.Headers["Last-Modified"]).AddSeconds(-2).ToString("R"));

            Assert.Equal(200, first.Status);
            Assert.Contains("var a = 1;", first.Body);
            Assert.Equal(304, cached.Status);
            Assert.Equal("", cached.Body);
            Assert.Equal(200, changed.Status);
        }
    }
}
