/*
 * Subclasses Ext.Net's ButtonGroup to attach design-time metadata: toolbox markup with a Title and
 * a height of 300, an embedded toolbox icon and the panel designer. All runtime behaviour is
 * inherited unchanged.
 */
using Ext.Net;
using System.ComponentModel;
using System.Web.UI;
using System.Drawing;

namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    [ToolboxData("<{0}:ButtonGroup runat=\"server\" Title=\"Title\" Height=\"300\"><Items></Items></{0}:ButtonGroup>")]
    [ToolboxBitmap(typeof(ButtonGroup), "Build.Resources.ToolboxIcons.ButtonGroup.bmp")]
    [Designer(typeof(PanelDesigner))]
    public class ButtonGroup : Ext.Net.ButtonGroup
    {
        public ButtonGroup() : base() { }
    }
}
