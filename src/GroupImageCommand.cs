using System.ComponentModel;

using Ext.Net;

using Meta = Ext.Net.MetaAttribute;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Group image command wrapper, marked with Meta for the designer.
    /// </summary>
    [Description(" ")]
    [Meta]
    public class GroupImageCommand : Ext.Net.GroupImageCommand
    {
    }
}
