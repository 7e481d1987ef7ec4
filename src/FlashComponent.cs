/*
 * Subclasses Ext.Net's FlashComponent and explicitly keeps it visible in the toolbox with its icon
 * and an empty designer. Its behaviour is entirely inherited.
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
    [Description(" ")]    
    [ToolboxData("<{0}:FlashComponent runat=\"server\"></{0}:FlashComponent>")]
    [ToolboxBitmap(typeof(FlashComponent), "Build.Resources.ToolboxIcons.FlashComponent.bmp")]
    [Designer(typeof(EmptyDesigner))]
    [ToolboxItem(true)]
    public class FlashComponent : Ext.Net.FlashComponent
    {        
        public FlashComponent() : base() { }
    }
}
