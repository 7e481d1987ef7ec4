using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Web.UI;

using Ext.Net;

using Meta = Ext.Net.MetaAttribute;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Box item wrapper, marked with Meta for the designer.
    /// </summary>
    [Description(" ")]
    [Meta]
    public class BoxItem : Ext.Net.BoxItem
    {
    }
}
