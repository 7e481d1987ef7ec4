/*
 * Republishes Ext.Net XScript unchanged. ParseChildren and DefaultProperty make the tag's inner
 * content become ScriptBlock instead of child controls.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Web.UI;
using System.Drawing.Design;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
	[ParseChildren(true, "ScriptBlock")]
	[DefaultProperty("ScriptBlock")]
	[ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.XScript), "Build.Resources.ToolboxIcons.XScript.bmp")]
	[Designer(typeof(Ext.Net.EmptyDesigner))]
	[Meta]
	[Description(" ")]
	public class XScript : Ext.Net.XScript
	{
    }
}
