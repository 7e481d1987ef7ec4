/*
 * Defines a container on ContainerBase that reports fixed client-side type names and passes its
 * config options through unchanged. The toolbox markup seeds a nested Toolbar holding one Button.
 * It adds no state or members beyond these overrides.
 */
using System.ComponentModel;
using System.Web.UI;

using Ext.Net;
using System.Drawing;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    [Meta]
    [ToolboxData("<{0}:ToolbarPanel runat=\"server\"><Items><{0}:Toolbar runat=\"server\"><Items><{0}:Button runat=\"server\"></{0}:Button></Items></{0}:Toolbar></Items></{0}:ToolbarPanel>")]
    [ToolboxBitmap(typeof(ToolbarPanel), "Build.Resources.ToolboxIcons.ToolbarPanel.bmp")]
    [Designer(typeof(EmptyDesigner))]
    [Description("")]
    public class ToolbarPanel : ContainerBase
    {
        [Browsable(false)]
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Newtonsoft.Json.JsonIgnore()]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // Adds no entries, so serialization uses exactly the inherited options.
                return base.ConfigOptions;
            }
        }
        [Description("")]
        public ToolbarPanel() : base() { }

        [Description("")]
        [Category("0. About")]
        public override string XType
        {
            get
            {                
                // A fixed constant, identical for every instance.
                return "gtptoolbarpanel";
            }
        }        
       
        [Category("0. About")]
        [Description("")]
        public override string InstanceOf
        {
            get
            {                
                // A fixed client-side class name, returned whatever the control's state.
                return "Ext.ux.toolbar.ValrelioToolbarPanel";
            }
        }            
    }
}
