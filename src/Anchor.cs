/*
 * Subclasses Ext.Net.Anchor here; it adds attributes but no members or behavior.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Web.UI;

using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    public class Anchor : Ext.Net.Anchor
    {
    }
}
