using Xunit;

namespace VALRELIO.Runtime.WebControls.Tests
{
    /// <summary>Jobs 1-5: what ResourceManager writes into the page head, and .jsx caching.</summary>
    public class PageBootstrapTests
    {
        private const string Head = "<%@ Page Language=\"C#\" %>\n<html><head runat=\"server\"><title>t</title></head><body><form runat=\"server\">\n";
        private const string Foot = "\n</form></body></html>";

        [Fact]
        public void ButtonWithActionIsCreatedInTheInitScript()
        {
            string page = PageHost.Render("ButtonAction.aspx", Head + "<v:ResourceManager runat=\"server\" /><v:Button ID=\"Save\" runat=\"server\" Text=\"Save\" Action=\"save\" />" + Foot).Body;

            Assert.Contains("new Ext.Button({id:\"Save\",xtype:\"button\",text:\"Save\",action:\"save\"});", page);
        }
    }
}
