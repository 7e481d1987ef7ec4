/*
 * Subclasses Ext.Net.KeyMap with no added members, and gives it toolbox markup, an icon and
 * designer attributes.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Web.UI;

using Ext.Net;


namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// ParseChildren(true, "Keys") makes inner markup fill the Keys property, which is also the
    /// default property.
    /// </summary>
    [Meta]
    [ToolboxData("<{0}:KeyMap runat=\"server\"></{0}:KeyMap>")]
    [ToolboxBitmap(typeof(VALRELIO.Runtime.WebControls.KeyMap), "Build.Resources.ToolboxIcons.KeyMap.bmp")]
    [Description(" ")]
    [ParseChildren(true, "Keys"), DefaultProperty("Keys")]
    [Designer(typeof(EmptyDesigner))]
    public class KeyMap : Ext.Net.KeyMap
    {
    }
}
