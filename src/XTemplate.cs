/*
 * Republishes Ext.Net XTemplate unchanged, only adding toolbox presence, an icon, default markup
 * and an empty designer.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Drawing.Design;
using System.ComponentModel.Design;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
	[Description(" ")]
	[ToolboxData("<{0}:XTemplate runat=\"server\"></{0}:XTemplate>")]
	[ToolboxBitmap(typeof(XTemplate), "Build.Resources.ToolboxIcons.XTemplate.bmp")]
	[Meta]
	[Designer(typeof(Ext.Net.EmptyDesigner))]
	[ToolboxItem(true)]
	public class XTemplate : Ext.Net.XTemplate
	{
	}
}
