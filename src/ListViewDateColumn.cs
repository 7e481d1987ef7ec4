/*
 * Subclasses Ext.Net.ListViewDateColumn unchanged; only the class attributes are added.
 */
using System.ComponentModel;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    public class ListViewDateColumn : Ext.Net.ListViewDateColumn
    {
    }
}
