/*
 * Subclasses Ext.Net.ListViewBooleanColumn unchanged; only the class attributes are added.
 */
using System.ComponentModel;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    public class ListViewBooleanColumn : Ext.Net.ListViewBooleanColumn
    {
    }
}
