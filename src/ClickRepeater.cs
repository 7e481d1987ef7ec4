/*
 * Exposes the Ext.Net click repeater under this namespace unchanged, adding only designer
 * metadata: a toolbox icon, the markup dropped from the toolbox and an empty designer.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
	[Description(" ")]
	[System.Drawing.ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.ClickRepeater), "Build.Resources.ToolboxIcons.ClickRepeater.bmp")]
	[System.Web.UI.ToolboxData("<{0}:ClickRepeater runat=\"server\"></{0}:ClickRepeater>")]
	[System.ComponentModel.Designer(typeof(Ext.Net.EmptyDesigner))]
	[Meta]
	[ToolboxItem(true)]
	public class ClickRepeater : Ext.Net.ClickRepeater
	{
	}
}
