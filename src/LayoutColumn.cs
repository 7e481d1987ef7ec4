/*
 * Subclasses Ext.Net.LayoutColumn unchanged; only the class attributes are added.
 */
using System.ComponentModel;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    public class LayoutColumn : Ext.Net.LayoutColumn
    {
    }
}
