/*
 * Subclasses Ext.Net.CheckMenuItem unchanged; ToolboxItem(false) keeps it out of the designer
 * toolbox.
 */
using System.ComponentModel;
using System.Web.UI;

using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    [ToolboxItem(false)]
    public class CheckMenuItem : Ext.Net.CheckMenuItem
    {
    }
}
