/*
 * Ext.Net display field whose config also carries its Renderer under the renderer key, so a
 * renderer set on the server reaches the client. All other members come from the base display
 * field unchanged.
 */
using System.Drawing;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Ext.Net;
using VALRELIO.Runtime.WebUI;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ComponentModel.Design;
using Ext.Net.Utilities;

namespace VALRELIO.Runtime.WebControls
{
    [Designer(typeof(EmptyDesigner))]
    [Description(" ")]
    [Meta]
    [ToolboxData("<{0}:DisplayField runat=\"server\" />")]
    [ToolboxBitmap(typeof(DisplayField), "Build.Resources.ToolboxIcons.DisplayField.bmp")]
    public class DisplayField : Ext.Net.DisplayField
    {
        #region 文档属性
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

        [EditorBrowsable(EditorBrowsableState.Never)]
 
        [XmlIgnore]
        [JsonIgnore]
        public override ConfigOptionsCollection ConfigOptions 
        {
            get
            {
                ConfigOptionsCollection baseOptions = base.ConfigOptions;
                // Renderer is inherited from the base control. It is serialized through
                // RendererJsonConverter rather than by name, with null as its default.
                baseOptions.Add("renderer", new ConfigOption("renderer", new SerializationOptions(typeof(RendererJsonConverter)), null, this.Renderer));
                
                return baseOptions;
            }
        }

        #endregion
    }
}
