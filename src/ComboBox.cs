using System.Linq;

namespace VALRELIO.Runtime.WebControls
{
    using System.Web.UI;
    using System.ComponentModel;
    using Ext.Net;
    using System.Drawing;

    [Meta]
    [ToolboxBitmap(typeof(ComboBox), "Build.Resources.ToolboxIcons.ComboBox.bmp")]
    [Designer(typeof(EmptyDesigner))]
    [ToolboxData("<{0}:ComboBox runat=\"server\"></{0}:ComboBox>")]
    [ParseChildren(true), PersistChildren(false), SupportsEventValidation]
    [ValidationProperty("SelectedItem")]
    [Description(" ")]
    public class ComboBox : Ext.Net.ComboBox
    {
        #region ComboBox
        /// <summary>
        /// Overrides the base Editable with its own default of false, so the field only responds to
        /// the trigger unless set; the description text still says true.
        /// </summary>
        [DefaultValue(false), Category("6. ComboBox"), Bindable(true)]
        [Description("False to prevent the user from typing text directly into the field, the field will only respond to a click on the trigger to set the value. (defaults to true).")]
        [ConfigOption]
        [DirectEventUpdate(MethodName = "SetEditable")]
        [Meta]
        public override bool Editable
        {
            get
            {
                object obj = this.ViewState["Editable"];
                // An unset entry reads as false, matching the declared default.
                return obj == null ? false : (bool)obj;
            }
            set
            {
                this.ViewState["Editable"] = value;
            }
        }
        #endregion
    }
}
