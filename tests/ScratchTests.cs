using Xunit;

namespace VALRELIO.Runtime.WebControls.Tests
{
    public class ScratchTests
    {
        [Fact]
        public void Example()
        {
            var r = PageHost.Render("Scratch.aspx", System.IO.File.ReadAllText("../../../../example/Default.aspx"));
            System.IO.File.WriteAllText("/tmp/scratch.html", r.Status + "\n" + r.Body);
        }
    }
}
