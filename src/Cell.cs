/*
 * Subclasses Ext.Net.Cell unchanged; only the class attributes are added.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    public class Cell : Ext.Net.Cell
    {
    }
}
