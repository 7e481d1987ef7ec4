/*
 * Subclasses Ext.Net.SplitCommand unchanged; only the class attributes are added.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    public class SplitCommand : Ext.Net.SplitCommand
    {
    }
}
