/*
 * Defines a form field whose client side is the Ext JS class Ext.ux.webeditor.ValrelioWebEditor,
 * under the xtype gtpwebeditor. It keeps skin, style and mode strings and seven visibility flags
 * for the toolbar, the status bar and the buttons in view state. The ConfigOptions getter reads
 * each of them and sends them to the client together with a set of WebEditor listeners. Before
 * rendering, the field marks its content container with Ext's hiding and panel-content classes,
 * except in the designer.
 */
using System;

namespace VALRELIO.Runtime.WebControls
{
    using System.Web.UI;
    using System.ComponentModel;
    using Ext.Net;
    using System.Drawing;

    using DefaultProperty = System.ComponentModel.DefaultPropertyAttribute;

    [Meta]
    [ToolboxBitmap(typeof(WebEditor), "Build.ToolboxIcons.HtmlEditor.bmp")]
    [Designer(typeof(ExtControlDesigner))]
    [ToolboxData("<{0}:WebEditor runat=\"server\" />")]
    [ParseChildren(true), PersistChildren(false)]
    [Description(" ")]
    public partial class WebEditor : Ext.Net.Field
    {

        #region Standard Props
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), System.Xml.Serialization.XmlIgnore, Newtonsoft.Json.JsonIgnore, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // Starts from the inherited options and appends eleven more. Every default passed
                // here, except the listeners' null, equals what the matching getter returns when
                // nothing is stored, so an untouched editor carries all of those options at their
                // defaults.
                ConfigOptionsCollection props = base.ConfigOptions;
                // The three strings are sent under camel-cased forms of the property names; an
                // unset one reads as the empty string, its default.
                props.Add("editorSkin", new ConfigOption("editorSkin", new SerializationOptions("editorSkin"), "", this.EditorSkin));
                props.Add("editorStyle", new ConfigOption("editorStyle", new SerializationOptions("editorStyle"), "", this.EditorStyle));
                props.Add("editorMode", new ConfigOption("editorMode", new SerializationOptions("editorMode"), "", this.EditorMode));

                // For example, setting ToolbarHidden to true stores true in view state; the getter
                // then returns it, and the option now differs from its default of false.
                props.Add("toolbarHidden", new ConfigOption("toolbarHidden", new SerializationOptions("toolbarHidden"), false, this.ToolbarHidden));
                props.Add("statusBarHidden", new ConfigOption("statusBarHidden", new SerializationOptions("statusBarHidden"), false, this.StatusBarHidden));
                props.Add("sizeButtonHidden", new ConfigOption("sizeButtonHidden", new SerializationOptions("sizeButtonHidden"), false, this.SizeButtonHidden));
                // Listeners go out as a JSON object rather than a string. Reading the property
                // here creates the listener set if it does not exist yet.
                props.Add("listeners", new ConfigOption("listeners", new SerializationOptions("listeners", JsonMode.Object), null, this.Listeners));

                props.Add("viewModeButtonHidden", new ConfigOption("viewModeButtonHidden", new SerializationOptions("viewModeButtonHidden"), false, this.ViewModeButtonHidden));
                props.Add("textModeButtonHidden", new ConfigOption("textModeButtonHidden", new SerializationOptions("textModeButtonHidden"), false, this.TextModeButtonHidden));
                props.Add("editModeButtonHidden", new ConfigOption("editModeButtonHidden", new SerializationOptions("editModeButtonHidden"), false, this.EditModeButtonHidden));
                props.Add("codeModeButtonHidden", new ConfigOption("codeModeButtonHidden", new SerializationOptions("codeModeButtonHidden"), false, this.CodeModeButtonHidden));

                // The returned collection is what Ext.Net turns into the client config for this
                // field.
                return props;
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
                // Client code that creates the field by xtype must use this exact string.
                return "gtpwebeditor";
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
                // Fixed per class, so every WebEditor instance is built from the same client
                // class.
                return "Ext.ux.webeditor.ValrelioWebEditor";
            }
        }
        #endregion

        #region Observable
        /// <summary>
        /// Held in a field, not in view state, and created on first read by the Listeners getter.
        /// </summary>
        private WebEditorListeners listeners;

        /// <summary>
        /// There is no setter, so markup and code can only fill the one instance the getter
        /// creates.
        /// </summary>
        [Description(" ")]
        [NotifyParentProperty(true), ConfigOption("listeners", JsonMode.Object), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [ViewStateMember]
        [Category("2. Observable")]
        [Meta]
        public WebEditorListeners Listeners
        {
            get
            {
                if (this.listeners == null)
                {
                    this.listeners = new WebEditorListeners();
                }

                return this.listeners;
            }
        }


        #endregion

        #region WebEditor

        [Meta]
        [ConfigOption]
        [DefaultValue(""), Description(" "), Category("7. WebEditor")]
        public virtual string EditorSkin
        {
            get
            {
                // The as-cast plus ?? turns a missing or non-string value into the empty string.
                return (this.ViewState["EditorSkin"] as string) ?? "";
            }
            set
            {
                this.ViewState["EditorSkin"] = value;
            }
        }

        /// <summary>
        /// Same storage pattern as EditorSkin, under the key EditorStyle.
        /// </summary>
        [Meta]
        [ConfigOption]
        [DefaultValue(""), Description(" "), Category("7. WebEditor")]
        public virtual string EditorStyle
        {
            get
            {
                return (this.ViewState["EditorStyle"] as string) ?? "";
            }
            set
            {
                this.ViewState["EditorStyle"] = value;
            }
        }
        
        /// <summary>
        /// The mode is a free string; nothing here checks it against a list of allowed modes.
        /// </summary>
        [Meta]
        [ConfigOption]
        [DefaultValue(""), Description(" "), Category("7. WebEditor")]
        public virtual string EditorMode
        {
            get
            {
                return (this.ViewState["EditorMode"] as string) ?? "";
            }
            set
            {
                this.ViewState["EditorMode"] = value;
            }
        }

        [Meta]
        [ConfigOption]
        [DefaultValue(false), Description(" "), Category("7. WebEditor")]
        public virtual bool ToolbarHidden
        {
            get
            {
                // An unset flag reads as false, matching both its DefaultValue attribute and the
                // default passed in ConfigOptions.
                object obj = this.ViewState["ToolbarHidden"];
                return obj == null ? false : (bool)obj;
            }
            set
            {
                this.ViewState["ToolbarHidden"] = value;
            }
        }

        [Meta]
        [ConfigOption]
        [DefaultValue(false), Description(" "), Category("7. WebEditor")]
        public virtual bool StatusBarHidden
        {
            get
            {
                object obj = this.ViewState["StatusBarHidden"];
                return obj == null ? false : (bool)obj;
            }
            set
            {
                this.ViewState["StatusBarHidden"] = value;
            }
        }

        [Meta]
        [ConfigOption]
        [DefaultValue(false), Description(" "), Category("7. WebEditor")]
        public virtual bool SizeButtonHidden
        {
            get
            {
                object obj = this.ViewState["SizeButtonHidden"];
                return obj == null ? false : (bool)obj;
            }
            set
            {
                this.ViewState["SizeButtonHidden"] = value;
            }
        }

        [Meta]
        [ConfigOption]
        [DefaultValue(false), Description(" "), Category("7. WebEditor")]
        public virtual bool ViewModeButtonHidden
        {
            get
            {
                // The four mode-button flags follow the same pattern: each is stored under its own
                // property name in view state and read back as false when absent.
                object obj = this.ViewState["ViewModeButtonHidden"];
                return obj == null ? false : (bool)obj;
            }
            set
            {
                this.ViewState["ViewModeButtonHidden"] = value;
            }
        }

        [Meta]
        [ConfigOption]
        [DefaultValue(false), Description(" "), Category("7. WebEditor")]
        public virtual bool TextModeButtonHidden
        {
            get
            {
                object obj = this.ViewState["TextModeButtonHidden"];
                return obj == null ? false : (bool)obj;
            }
            set
            {
                this.ViewState["TextModeButtonHidden"] = value;
            }
        }

        [Meta]
        [ConfigOption]
        [DefaultValue(false), Description(" "), Category("7. WebEditor")]
        public virtual bool EditModeButtonHidden
        {
            get
            {
                object obj = this.ViewState["EditModeButtonHidden"];
                return obj == null ? false : (bool)obj;
            }
            set
            {
                this.ViewState["EditModeButtonHidden"] = value;
            }
        }

        [Meta]
        [ConfigOption]
        [DefaultValue(false), Description(" "), Category("7. WebEditor")]
        public virtual bool CodeModeButtonHidden
        {
            get
            {
                object obj = this.ViewState["CodeModeButtonHidden"];
                return obj == null ? false : (bool)obj;
            }
            set
            {
                this.ViewState["CodeModeButtonHidden"] = value;
            }
        }

        #endregion

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Skipped in design mode and when the field has no content container, since the
            // attribute call needs a container to act on.
            if (this.ContentContainer!=null && !this.DesignMode)
            {
                // Adds x-hidden, Ext's class for hidden elements, together with x-panel-content,
                // on every request that is not in design mode.
                this.ContentContainer.Attributes.Add("class", "x-hidden x-panel-content");
            }
        }
    }
}
