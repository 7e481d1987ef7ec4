// Localized message bundles shipped as embedded .resx resources.
namespace VALRELIO.Runtime.Resources
{
    using System;
    using System.Collections.Concurrent;
    using System.Reflection;
    using System.Threading;

    /// <summary>
    /// Names a message: bundle "{Assembly}.{ResouceName}", id ResouceId.
    /// </summary>
    public class ResourceContext
    {
        public string Assembly { get; set; }

        public string ResouceName { get; set; }

        public string ResouceId { get; set; }
    }

    /// <summary>
    /// Reads messages from the bundles embedded in the loaded assemblies.
    /// </summary>
    public static class ResourceBundleManager
    {
        private static readonly ConcurrentDictionary<string, System.Resources.ResourceManager> bundles = new ConcurrentDictionary<string, System.Resources.ResourceManager>();

        /// <summary>
        /// The message for the current UI culture, or "" when missing.
        /// </summary>
        public static string GetString(ResourceContext rc)
        {
            System.Resources.ResourceManager bundle = bundles.GetOrAdd(rc.Assembly + "." + rc.ResouceName, FindBundle);
            return bundle == null ? "" : bundle.GetString(rc.ResouceId, Thread.CurrentThread.CurrentUICulture) ?? "";
        }

        private static System.Resources.ResourceManager FindBundle(string name)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!assembly.IsDynamic && Array.IndexOf(assembly.GetManifestResourceNames(), name + ".resources") >= 0)
                {
                    return new System.Resources.ResourceManager(name, assembly);
                }
            }

            return null;
        }
    }
}
