// The base of the product's pages.
namespace VALRELIO.Security
{
    /// <summary>
    /// The base page.
    /// </summary>
    public class BasePage : System.Web.UI.Page
    {
    }
}
