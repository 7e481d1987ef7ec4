/*
 * Builds a toolbar variant on top of this namespace's Toolbar that reports its own client-side
 * type names. It changes two defaults, the container CSS class and button alignment, and keeps
 * both in ViewState so they survive postbacks. ConfigOptions extends the Toolbar list with entries
 * that pair each current value with its default.
 */
using System;
using System.ComponentModel;

using Ext.Net;
using System.Web.UI;
using System.Drawing;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Toolbar with buttons aligned to the right and the "x-panel-btns" container class by default.
    /// It shares the plain toolbar's toolbox icon.
    /// </summary>
    [Meta]
    [ToolboxData("<{0}:CommandToolbar runat=\"server\"><Items></Items></{0}:CommandToolbar>")]
    [ToolboxBitmap(typeof(CommandToolbar), "Build.Resources.ToolboxIcons.Toolbar.bmp")]
    [Designer(typeof(EmptyDesigner))]
    [Description(" ")]
    public class CommandToolbar : Toolbar
    {
        [Description("")]
        public CommandToolbar() : base() { }

        [Category("0. About")]
        [Description("")]
        public override string XType
        {
            get
            {                
                // A fixed constant that ignores state, so every instance reports the same client
                // type name.
                return "gtpcommand";
            }
        }        

        [Category("0. About")]
        [Description("")]
        public override string InstanceOf
        {
            get
            {                
                // A fixed client-side class name, returned unchanged whatever the control's state.
                return "Ext.ux.toolbar.ValrelioCommandToolbar";
            }
        }        
        
        /// <summary> 
        /// CSS class to add to the panel's element.每个panel都具备的样式。
        /// </summary> 
        [Category("3. Component")]
        [Description(" ")]
        [DefaultValue("x-panel-btns")]
        [Meta]
        [ConfigOption]
        [NotifyParentProperty(true)]
        public override string CtCls
        {
            get
            {
                // An unset entry reads as the default. An explicit empty string is kept as empty.
                // Assigning null stores null, which then reads back as the default again.
                return this.ViewState["CtCls"] == null ? "x-panel-btns" : (string)this.ViewState["CtCls"];
            }
            set
            {
                this.ViewState["CtCls"] = value;
            }
        }
        
        
        [Category("4. CommandToolbar")]
        [Description(" ")]
        [DefaultValue(ButtonAlignType.Right)]
        [ConfigOption(JsonMode.ToLower)]
        [NotifyParentProperty(true)]
        public override ButtonAlignType ButtonAlign
        {
            get
            {
                // Uses the same ViewState key as Toolbar.ButtonAlign, so only the fallback
                // differs: unset reads Right here but Left on a plain Toolbar.
                object obj = this.ViewState["ButtonAlign"];
                if (obj != null)
                {
                    return (ButtonAlignType)obj;
                }
                return ButtonAlignType.Right;
            }
            set
            {
                // base.ViewState and this.ViewState are the same bag; for example, setting Left
                // here makes the getter return Left instead of the Right fallback.
                base.ViewState["ButtonAlign"] = value;
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // base.ConfigOptions resolves to the Toolbar override, so its entries, built over
                // the Ext.Net list, come before the two added here.
                ConfigOptionsCollection props = base.ConfigOptions;
                props.Add("ctCls", new ConfigOption("ctCls", null, "x-panel-btns", this.CtCls));
                // The default passed here is Right, matching the getter's fallback, and the value
                // is serialized in lower case.
                props.Add("buttonAlign", new ConfigOption("buttonAlign", new SerializationOptions(JsonMode.ToLower), ButtonAlignType.Right, this.ButtonAlign));
                return props;
            }
        }
    }
}
