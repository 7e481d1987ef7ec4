/*
 * Subclasses Ext.Net.SelectedListItem here; it adds attributes but no members.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    public class SelectedListItem : Ext.Net.SelectedListItem
    {
    }
}
