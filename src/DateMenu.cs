using System.ComponentModel;

using Ext.Net;

using Meta = Ext.Net.MetaAttribute;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Date menu kept out of the toolbox; it is attached to another control.
    /// </summary>
    [Description(" ")]
    [Meta]
    [ToolboxItem(false)]
    public class DateMenu : Ext.Net.DateMenu
    {
    }
}
