using System.ComponentModel;

using Ext.Net;

using Meta = Ext.Net.MetaAttribute;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Component menu item kept out of the toolbox; it lives inside a menu.
    /// </summary>
    [Description(" ")]
    [Meta]
    [ToolboxItem(false)]
    public class ComponentMenuItem : Ext.Net.ComponentMenuItem
    {
    }
}
