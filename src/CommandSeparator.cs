/*
 * Subclasses Ext.Net.CommandSeparator unchanged; only the class attributes are added.
 */
using System.ComponentModel;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    public class CommandSeparator : Ext.Net.CommandSeparator
    {
    }
}
