/*
 * Subclasses Ext.Net.BoxItem with no added members; the base class supplies all behavior.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Web.UI;

using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    public class BoxItem : Ext.Net.BoxItem
    {
    }
}
