/*
 * Subclasses Ext.Net's CycleButton for toolbox use, with markup whose Text is preset to "Cycle
 * Button". Click is the default event and Text the default property. Nothing else changes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using VALRELIO.Runtime.WebControls;
using Ext.Net;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    [Meta]
    [ToolboxData("<{0}:CycleButton runat=\"server\" Text=\"Cycle Button\" />")]
    [ToolboxBitmap(typeof(CycleButton), "Build.Resources.ToolboxIcons.CycleButton.bmp")]
    [Designer(typeof(EmptyDesigner))]
    [DefaultEvent("Click")]
    [DefaultProperty("Text")]
    [Description(" ")]
    public class CycleButton : Ext.Net.CycleButton
    {
        public CycleButton(): base() { }
    }
    
}
