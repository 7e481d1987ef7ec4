/*
 * Subclasses Ext.Net.ListViewColumn unchanged; only the class attributes are added.
 */
using System.ComponentModel;
using System.Web.UI;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    public class ListViewColumn : Ext.Net.ListViewColumn
    {
    }
}
