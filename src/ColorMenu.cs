using System.ComponentModel;

using Ext.Net;

using Meta = Ext.Net.MetaAttribute;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Color menu kept out of the toolbox; it is attached to another control.
    /// </summary>
    [Description(" ")]
    [Meta]
    [ToolboxItem(false)]
    public class ColorMenu : Ext.Net.ColorMenu
    {
    }
}
