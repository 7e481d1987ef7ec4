// Product runtime: page UI controllers, which add page-specific entries to the client page context.
namespace VALRELIO.Runtime.WebUI.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Web.Compilation;
    using System.Web.Hosting;

    /// <summary>
    /// The controller of a page. A site gives a page its own controller with a subclass named
    /// "{page full name}Controller", e.g. Demo.Pages.OrderController for the page Demo.Pages.Order.
    /// </summary>
    public class PageUIController
    {
        /// <summary>
        /// The inherited pages' full names, then the page's own.
        /// </summary>
        public string[] PageFullNames { get; internal set; }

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
                Type type = FindType(pageFullNames[i] + "Controller");
                if (type != null && !type.IsAbstract && typeof(PageUIController).IsAssignableFrom(type))
                {
                    controller = (PageUIController)Activator.CreateInstance(type);
                }
            }

            controller = controller ?? new PageUIController();
            controller.PageFullNames = pageFullNames;
            return controller;
        }

        private static Type FindType(string fullName)
        {
            if (HostingEnvironment.IsHosted)
            {
                return BuildManager.GetType(fullName, false);
            }

            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(fullName, false);
                if (type != null)
                {
                    return type;
                }
            }

            return null;
        }
    }
}
