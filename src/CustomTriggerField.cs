/*
 * Wraps the Ext.Net TriggerField as a server control whose client side is the Ext JS class
 * Ext.ux.form.CustomTriggerField, created under the xtype customtriggerfield. It adds no state of
 * its own and only changes the names the base control emits.
 */
namespace VALRELIO.Runtime.WebControls
{
    #region Using Directives
    using System.ComponentModel;
    using System.Drawing;
    using System.Web.UI;
    using Newtonsoft.Json;
    using Ext.Net;

    #endregion

    [Meta]
    [Description(" ")]
    [ToolboxBitmap(typeof(CustomTriggerField), "Build.Resources.ToolboxIcons.CustomTriggerField.bmp")]
    [Designer(typeof(EmptyDesigner))]
    [ToolboxData("<{0}:CustomTriggerField runat=\"server\"></{0}:CustomTriggerField>")]
    [ParseChildren(true), PersistChildren(false), SupportsEventValidation]
    [ControlValueProperty("Text"), ValidationProperty("Text"), DefaultProperty("Text")]
    public class CustomTriggerField : TriggerField
    {
        #region Standard Props
        /// <summary>
        /// The attributes keep the inherited option list out of the property grid, IntelliSense,
        /// XML and JSON serialization and designer-generated code; the getter returns the base
        /// collection unchanged.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), System.Xml.Serialization.XmlIgnore, JsonIgnore, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// The constructor does nothing beyond the base construction.
        /// </summary>
        [Description("")]
        public CustomTriggerField(){ }

        /// <summary>
        /// The Ext JS class name represented by the Component
        /// </summary>
        [Description("")]
        [Category("0. About")]
        public override string InstanceOf
        {
            get
            {
                // Changing this string changes which client class the rendered field is built
                // from.
                return "Ext.ux.form.CustomTriggerField";

            }
        }

        /// <summary>
        /// The registered xtype to allow creation of Ext.Net classes by their xtype name.
        /// </summary>
        [Description("")]
        [Category("0. About")]
        public override string XType
        {
            get
            {
                // Client configs that create the field by xtype name must use this exact string.
                return "customtriggerfield";
            }
        }


        #endregion

    }
}
