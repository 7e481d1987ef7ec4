// Page UI controllers, which add page-specific entries to the client page context.
namespace VALRELIO.Runtime.WebUI.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Web.Compilation;

    /// <summary>
    /// The controller of a page. A site gives a page its own controller with a subclass named
    /// "{page full name}Controller", e.g. Demo.Pages.OrderController for the page Demo.Pages.Order.
    /// </summary>
    public class PageUIController
    {
        /// <summary>
        /// Extra entries of the client page context, or null.
        /// </summary>
        public virtual Dictionary<string, string> GetCustomPageContext()
        {
            return null;
        }
    }

    /// <summary>
    /// Finds the controller of a page.
    /// </summary>
    public static class UIControllerFactory
    {
        /// <summary>
        /// The controller named after the page, else after the nearest inherited page, else a plain one.
        /// </summary>
        public static PageUIController GetUIController(string[] pageFullNames)
        {
            PageUIController controller = null;
            for (int i = pageFullNames.Length - 1; i >= 0 && controller == null; i--)
            {
                Type type = BuildManager.GetType(pageFullNames[i] + "Controller", false);
                if (type != null && !type.IsAbstract && typeof(PageUIController).IsAssignableFrom(type))
                {
                    controller = (PageUIController)Activator.CreateInstance(type);
                }
            }

            return controller ?? new PageUIController();
        }
    }
}
