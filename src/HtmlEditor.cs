/*
 * Subclasses the Ext.Net HtmlEditor so it renders as the client class
 * Ext.ux.form.ValrelioHtmlEditor under the xtype gtphtmleditor. It keeps the base editor's text
 * value, validation and TextChanged default event.
 */
namespace VALRELIO.Runtime.WebControls
{
    using System.Web.UI;
    using System.ComponentModel;
    using Ext.Net;
    using System.Drawing;

    using DefaultProperty = System.ComponentModel.DefaultPropertyAttribute;

    [Meta]
    [ToolboxBitmap(typeof(HtmlEditor), "Build.Resources.ToolboxIcons.HtmlEditor.bmp")]
    [Designer(typeof(HtmlEditorDesigner))]
    [Designer(typeof(EmptyDesigner))]
    [ToolboxData("<{0}:HtmlEditor runat=\"server\" />")]
    [ParseChildren(true), PersistChildren(false), SupportsEventValidation]
    [ControlValueProperty("Text"), ValidationProperty("Text"), @DefaultProperty("Text")]
    [DefaultEvent("TextChanged")]
    [Description(" ")]
    public class HtmlEditor : Ext.Net.HtmlEditor
    {

        #region Standard Props
        /// <summary>
        /// Hidden from designers, IntelliSense and XML or JSON serialization; the option list
        /// itself is the base one, untouched.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), System.Xml.Serialization.XmlIgnore, Newtonsoft.Json.JsonIgnore, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                return base.ConfigOptions;
            }
        }
        #endregion

        #region Configuration Properties
        /// <summary>
        /// The registered xtype to allow creation of Ext.Net classes by their xtype name.
        /// </summary>
        [Description("")]
        [Category("0. About")]
        public override string XType
        {
            get
            {
                // Client configs that create the editor by xtype name must use this string, not
                // the base editor's.
                return "gtphtmleditor";
            }
        }

        /// <summary>
        /// The Ext JS class name represented by the Component
        /// </summary>
        [Description("")]
        [Category("0. About")]
        public override string InstanceOf
        {
            get
            {
                // This is a fixed string, so it cannot change per instance; a subclass needs its
                // own override to point at another client class.
                return "Ext.ux.form.ValrelioHtmlEditor";
            }
        }
        #endregion
    }
}
