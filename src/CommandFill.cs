using System.ComponentModel;

using Ext.Net;

using Meta = Ext.Net.MetaAttribute;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Command fill wrapper, marked with Meta for the designer.
    /// </summary>
    [Description(" ")]
    [Meta]
    public class CommandFill : Ext.Net.CommandFill
    {
    }
}
