/*
 * Describes one icon entry as a state-managed item whose client class is Valrelio.net.IconItem. It
 * stores a type string, a CSS class and an Ext.Net icon in view state. The client gets a single
 * iconCls chosen from the two icon settings, and the icon takes priority over the class.
 */
namespace VALRELIO.Runtime.WebControls
{
    using System;
    using System.ComponentModel;
    using System.Web.UI;
    using Ext.Net;
    using System.Dynamic;
    using Newtonsoft.Json;

    [Meta]
    [Description("")]
    public class IconItem : StateManagedItem
    {

        #region Standard Props
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), System.Xml.Serialization.XmlIgnore, JsonIgnore, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // Only type and the derived iconClsProxy are added on top of the inherited
                // options; the proxy is sent under the client name iconCls.
                ConfigOptionsCollection props = base.ConfigOptions;
                props.Add("type", new ConfigOption("type", new SerializationOptions("type"), "", this.Type));
                props.Add("iconClsProxy", new ConfigOption("iconClsProxy", new SerializationOptions("iconCls"), Ext.Net.Icon.None, this.IconClsProxy));
                return props;
            }
        }
        #endregion

        #region Configuration Properties


        /// <summary>
        /// The Ext JS class name represented by the Component
        /// </summary>
        [Description("")]
        [Category("0. About")]
        public override string InstanceOf
        {
            get
            {
                return "Valrelio.net.IconItem";
            }
        }

        [Category("IconItem")]
        [DefaultValue(""),
        NotifyParentProperty(true),
        Description(" ")]
        [ConfigOption]
        public virtual string Type
        {
            get
            {
                // A missing value reads as the empty string, the declared default.
                return (string)this.ViewState["Type"] ?? "";
            }
            set
            {
                this.ViewState["Type"] = value;
            }
        }

        [Description(" "), Category("IconItem")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ConfigOption]
        public virtual string IconCls
        {
            get
            {
                // Kept separately from Icon; it is only used when no Icon is set.
                return (string)this.ViewState["IconCls"] ?? "";
            }
            set
            {
                this.ViewState["IconCls"] = value;
            }
        }
        [NotifyParentProperty(true),
        Description(" "),
        DefaultValue("")
        , ConfigOption]
        [Category("IconItem")]
        public virtual Icon Icon
        {
            get
            {
                // With no stored value the icon is Icon.None, which makes the proxy fall back to
                // IconCls.
                object obj = this.ViewState["Icon"];

                if (obj != null)
                {
                    return (Icon)obj;
                }

                return Icon.None;
            }
            set
            {
                this.ViewState["Icon"] = value;
            }
        }

        [DefaultValue("")]
        [Description("")]
        [ConfigOption("iconCls")]
        protected internal virtual string IconClsProxy
        {
            get
            {
                // For example, with Icon set to a named icon and IconCls set to my-cls, this
                // returns the Ext.Net class name for that icon and ignores my-cls. With Icon left
                // at None it returns my-cls, or the empty string if that is unset too.
                if (Icon != Icon.None)
                {
                    return Ext.Net.ResourceManager.GetIconClassName(Icon);
                }
                return IconCls;
            }
        }


        #endregion
    }
}
