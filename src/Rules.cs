/*
 * Server control that groups Rule items in a container. It identifies itself to the client with a
 * fixed type name and instance name, and it takes item handling and the items config from the
 * generic container base.
 */
namespace VALRELIO.Runtime.WebControls
{
    using Ext.Net;
    using System.ComponentModel;
    using System.Drawing;
    using System.Web.UI;
    using System.Xml.Serialization;

    /// <summary>
    /// ParseChildren(true) with PersistChildren(false) makes markup children be read as properties.
    /// The Items element in the toolbox template therefore fills the Items collection instead of
    /// adding child controls.
    /// </summary>
    [ToolboxData("<{0}:Rules runat=\"server\"><Items><{0}:Rule runat=\"server\"></{0}:Rule></Items></{0}:Rules>"), Designer(typeof(EmptyDesigner)), ToolboxBitmap(typeof(Rules), "Build.Resources.ToolboxIcons.Rules.bmp"), Meta, PersistChildren(false), Description(""), ToolboxItem(true), ParseChildren(true)]
    public class Rules : ValrelioContainer<Rule>
    {
        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Newtonsoft.Json.JsonIgnore]
        public override Ext.Net.ConfigOptionsCollection ConfigOptions
        {
            get
            {
                return base.ConfigOptions;
            }
        }

        [Description(""), Category("0. About")]
        public override string XType
        {
            get
            {
                return "rules";
            }
        }

        [Description(""), Category("0. About")]
        public override string InstanceOf
        {
            get
            {
                return "Valrelio.net.rule.Rules";
            }
        }
    }
}
