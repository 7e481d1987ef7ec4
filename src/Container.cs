/*
 * Subclasses Ext.Net's Container to supply toolbox markup with an empty Items block, an icon and
 * an empty designer. It has no members of its own.
 */
using System.ComponentModel;
using Ext.Net;
using System.Web.UI;
using System.Drawing;

namespace VALRELIO.Runtime.WebControls
{
    [Meta]
    [ToolboxData("<{0}:Container runat=\"server\"><Items></Items></{0}:Container>")]
    [ToolboxBitmap(typeof(Container), "Build.Resources.ToolboxIcons.Container.bmp")]
    [Designer(typeof(EmptyDesigner))]
    [Description(" ")]
    public class Container : Ext.Net.Container
    {
        public Container() : base() { }
    }
}
