/*
 * Exposes the Ext.Net spinner in a Valrelio UX plugins namespace with designer metadata only: an
 * icon, toolbox markup and an empty designer. It adds no behavior.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls.Valrelio.UX.Plugins
{
	[Description(" ")]
	[System.Drawing.ToolboxBitmap(typeof(TimeField), "Build.Resources.ToolboxIcons.Spinner.bmp")]
	[System.Web.UI.ToolboxData("<{0}:Spinner runat=\"server\"></{0}:Spinner>")]
	[System.ComponentModel.Designer(typeof(Ext.Net.EmptyDesigner))]
	[Meta]
	public class Spinner : Ext.Net.Spinner
	{
	}
}
