/*
 * Subclasses Ext.Net.KeyBinding here; it adds attributes but no members.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Web.UI;

using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    public class KeyBinding : Ext.Net.KeyBinding
    {
    }
}
