/*
 * Subclasses Ext.Net.ComponentMenuItem unchanged and keeps it out of the designer toolbox.
 */
using System.ComponentModel;

using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    [ToolboxItem(false)]
    public class ComponentMenuItem : Ext.Net.ComponentMenuItem
    {
    }
}
