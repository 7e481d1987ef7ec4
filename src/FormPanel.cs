/*
 * Extends the Ext.Net form panel with a single extra setting, a data source name, which is held in
 * view state and appended to the base configuration as dataSource. The panel also overrides its
 * client type name and class, so the client builds the custom widget instead of the stock form
 * panel. The data source is passed only as a string and is not linked to a DataSource object here.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

using Ext.Net;
namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Form container that names a data source and runs as the Ext.ux.form.ValrelioFormPanel widget
    /// instead of the standard form panel.
    /// </summary>
    [Meta]
    [Description("Standard form container.")]
    [ToolboxData(@"<{0}:FormPanel runat=""server"" Title=""Title"" Padding=""5"" ButtonAlign=""Right"" Height=""185"" Width=""300""><Items><{0}:TextField runat=""server"" FieldLabel=""Label"" AnchorHorizontal=""100%"" /></Items><Buttons><{0}:Button runat=""server"" Icon=""Disk"" Text=""Submit"" /></Buttons></{0}:FormPanel>")]
    [ToolboxBitmap( typeof(FormPanel), "Build.Resources.ToolboxIcons.FormPanel.bmp")]
    [Designer(typeof(EmptyDesigner))]
    public class FormPanel : Ext.Net.FormPanel
    {
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Xml.Serialization.XmlIgnore()]
        [Newtonsoft.Json.JsonIgnore()]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // The base options come first, and dataSource is added after them with an
                // empty-string default.
                ConfigOptionsCollection config = base.ConfigOptions;
                config.Add("dataSource",
                    new ConfigOption("dataSource", new SerializationOptions("dataSource"), "", this.DataSource));

                return config;
            }
        }
        #region FormPanel Properties
        [Description(" ")]
        [Meta]
        [DefaultValue("")]
        [ConfigOption]
        [Category("6. FormPanel")]
        [NotifyParentProperty(true)]
        public virtual string DataSource
        {
            get
            {
                // An unset data source reads as an empty string, matching the DefaultValue
                // attribute and the ConfigOptions default.
                return (string)this.ViewState["DataSource"] ?? "";
            }
            set
            {
                this.ViewState["DataSource"] = value;
            }
        }

        #endregion FormPanel Properties
        #region FormPanel 
        /// <summary>
        /// Default Constructor
        /// </summary>
        [Description("")]
        public FormPanel()
        {

        }

        #endregion FormPanel
        #region Overrides
        [Description("")]
        [Category("0. About")]
        public override string XType
        {
            get
            {
                // This xtype is a fixed value with no setter, so every instance reports the same
                // type name.
                return "gtpformpanel";
            }
        }

        [Description("")]
        [Category("0. About")]
        public override string InstanceOf
        {
            get
            {
                // The client class name is fixed for every instance. Together with XType, it sets
                // which widget the client creates for this panel.
                return "Ext.ux.form.ValrelioFormPanel";
            }
        }
        #endregion Overrides
    }
}
