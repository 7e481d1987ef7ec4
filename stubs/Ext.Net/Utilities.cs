// Stand-in for Ext.NET 1.x: the helpers of Ext.Net.Utilities that VALRELIO.Runtime.WebControls calls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;

namespace Ext.Net.Utilities
{
    public static class StringUtils
    {
        public static bool IsEmpty(string text)
        {
            return string.IsNullOrEmpty(text);
        }

        public static bool IsNotEmpty(string text)
        {
            return !string.IsNullOrEmpty(text);
        }

        /// <summary>Replaces the last occurrence of oldValue with newValue.</summary>
        public static string ReplaceLastInstanceOf(string text, string oldValue, string newValue)
        {
            int index = text.LastIndexOf(oldValue, System.StringComparison.Ordinal);
            return index < 0 ? text : text.Substring(0, index) + newValue + text.Substring(index + oldValue.Length);
        }
    }

    public static class ControlUtils
    {
        /// <summary>The control with that ID in the naming containers from seed up to the page.</summary>
        public static Control FindControl(Control seed, string id)
        {
            for (Control container = seed; container != null; container = container.NamingContainer)
            {
                Control found = container.FindControl(id);

                if (found != null)
                {
                    return found;
                }

                if (container == container.NamingContainer)
                {
                    break;
                }
            }

            return null;
        }

        /// <summary>All controls of type T below seed, searched depth first.</summary>
        public static List<T> FindControls<T>(Control seed, bool shallow) where T : Control
        {
            List<T> found = new List<T>();

            if (seed != null)
            {
                foreach (Control child in seed.Controls)
                {
                    if (child is T)
                    {
                        found.Add((T)child);
                    }

                    found.AddRange(FindControls<T>(child, shallow));
                }
            }

            return found;
        }
    }

    /// <summary>The settings a designer reads; at design time they are the defaults.</summary>
    public static class WebConfigUtils
    {
        /// <summary>
        /// In this stub the site is ignored and each method returns a fixed value, whereas Ext.NET
        /// reads these settings from the application's configuration.
        /// </summary>
        public static ViewStateMode GetAjaxViewStateFromWebConfig(ISite site)
        {
            return ViewStateMode.Inherit;
        }

        public static ClientProxy GetDirectMethodProxyFromWebConfig(ISite site)
        {
            return ClientProxy.Create;
        }

        public static IDMode GetIDModeFromWebConfig(ISite site)
        {
            return IDMode.Legacy;
        }

        public static InitScriptMode GetInitScriptModeFromWebConfig(ISite site)
        {
            return InitScriptMode.Inline;
        }

        public static ScriptMode GetScriptModeFromWebConfig(ISite site)
        {
            return ScriptMode.Release;
        }

        public static ScriptAdapter GetScriptAdapterFromWebConfig(ISite site)
        {
            return ScriptAdapter.Ext;
        }

        public static StateProvider GetStateProviderFromWebConfig(ISite site)
        {
            return StateProvider.PostBack;
        }

        public static DebugConsole GetDebugFromWebConfig(ISite site)
        {
            return DebugConsole.None;
        }

        public static LazyMode GetLazyModeFromWebConfig(ISite site)
        {
            return LazyMode.None;
        }
    }
}
