/*
 * Defines Action, a server-side component whose settings are kept in ASP.NET ViewState and exposed
 * as named entries through its ConfigOptions override. Each property getter falls back to a fixed
 * default when nothing is stored, so an unset Action reports false for its flags, empty strings
 * for its text settings and Icon.None for its icon. This override adds no entry for the Icon enum
 * or for IconCls. Instead, IconClsProxy turns the icon into a CSS class name only when no explicit
 * IconCls is set, and that derived value is serialized under the iconCls name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ext.Net;
using System.Xml.Serialization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Newtonsoft.Json;


namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    [Meta]
    public class Action : ValrelioComponent, IIcon
    {
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlIgnore]
        [JsonIgnore]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // Starts from the entries the base component builds and appends this class's own.
                // Each entry pairs a key and serialized name with the same default as the
                // property's DefaultValue attribute and with the current value.
                var configOptions = base.ConfigOptions;

                configOptions.Add("disabled", new ConfigOption("disabled", new SerializationOptions("disabled"), false, this.Disabled));
				// The handler string is serialized through HandlerJsonConverter rather than as a
				// plain string, the same way Button writes its handler.
				configOptions.Add("handler", new ConfigOption("handler", new SerializationOptions("handler", typeof(HandlerJsonConverter)), "", this.Handler));
				configOptions.Add("hidden", new ConfigOption("hidden", new SerializationOptions("hidden"), false, this.Hidden));
				// The key is iconClsProxy but the serialized name is iconCls, so what goes out is
				// the derived class from IconClsProxy; IconCls itself gets no entry of its own
				// here.
				configOptions.Add("iconClsProxy", new ConfigOption("iconClsProxy", new SerializationOptions("iconCls"), "", this.IconClsProxy));
                configOptions.Add("itemId", new ConfigOption("itemId", new SerializationOptions("itemId"), "", this.ItemId));
				configOptions.Add("scope", new ConfigOption("scope", new SerializationOptions("scope"), "", this.Scope));
				configOptions.Add("text", new ConfigOption("text", new SerializationOptions("text"), "", this.Text));
				configOptions.Add("tooltip", new ConfigOption("tooltip", new SerializationOptions("tooltip"), "", this.Tooltip));
                configOptions.Add("target", new ConfigOption("target", new SerializationOptions("target"), "", this.Target));
				return configOptions;
            }
        }

        /// <summary>
        /// Explicit IIcon implementation that builds a new one-element list on every call. The list
        /// holds Icon.None when no icon is set, so callers always get exactly one item.
        /// </summary>
        List<Icon> IIcon.Icons { get { return new List<Icon>(1) { this.Icon }; } }

        #region Properties
        [Category("0. About")]
		[Description("")]
		public override string InstanceOf
		{
		    get
		    {
				// A constant rather than a ViewState entry, so every Action reports the same
				// instance type and it cannot be changed per instance.
				return "Valrelio.net.Action";
			}
		}

        [Category("6. Action")]
        [DefaultValue(false)]
        [Description(" ")]
        [ConfigOption]
        [NotifyParentProperty(true)]
        public virtual bool Disabled
        {
            get
            {
                // An unset ViewState entry reads back as null, which is mapped to false; every
                // stored property in this class uses the same null-to-default pattern.
                object v = ViewState["Disabled"];

                return (v == null) ? false : (bool)v;
            }
            set
            {
                ViewState["Disabled"] = value;
            }
        }

        [Category("6. Action")]
        [DefaultValue("")]
        [Description(" ")]
        [ConfigOption]
        [NotifyParentProperty(true)]
        public virtual string Handler
        {
            get
            {
                object v = ViewState["Handler"];

                return (v == null) ? "" : (string)v;
            }
            set
            {
                ViewState["Handler"] = value;
            }
        }

        [Category("6. Action")]
        [DefaultValue(false)]
        [Description(" ")]
        [ConfigOption]
        [NotifyParentProperty(true)]
        public virtual bool Hidden
        {
            get
            {
                object v = ViewState["Hidden"];

                return (v == null) ? false : (bool)v;
            }
            set
            {
                ViewState["Hidden"] = value;
            }
        }
		
		[Category("6. Action")]
        [DefaultValue("")]
        [Description(" ")]
        [ConfigOption]
        [NotifyParentProperty(true)]
        public virtual string IconCls
        {
            get
            {
                object v = ViewState["IconCls"];

                return (v == null) ? "" : (string)v;
            }
            set
            {
                ViewState["IconCls"] = value;
            }
        }

        [Category("6. Action")]
        [DefaultValue("")]
        [Description(" ")]
        [ConfigOption]
        [NotifyParentProperty(true)]
        public virtual string ItemId
        {
            get
            {
                object v = ViewState["ItemId"];

                return (v == null) ? "" : (string)v;
            }
            set
            {
                ViewState["ItemId"] = value;
            }
        }

        [Category("6. Action")]
        [DefaultValue("")]
        [Description(" ")]
        [ConfigOption]
        [NotifyParentProperty(true)]
        public virtual string Scope
        {
            get
            {
                object v = ViewState["Scope"];

                return (v == null) ? "" : (string)v;
            }
            set
            {
                ViewState["Scope"] = value;
            }
        }

		/// <summary>
		/// Text and Tooltip are marked Localizable(true), unlike the other string settings of this
		/// class.
		/// </summary>
		[Localizable(true)]
        [Category("6. Action")]
        [DefaultValue("")]
        [Description(" ")]
        [ConfigOption]
        [NotifyParentProperty(true)]
        public virtual string Text
        {
            get
            {
                object v = ViewState["Text"];

                return (v == null) ? "" : (string)v;
            }
            set
            {
                ViewState["Text"] = value;
            }
        }

		[Localizable(true)]
        [Category("6. Action")]
        [DefaultValue("")]
        [Description(" ")]
        [ConfigOption]
        [NotifyParentProperty(true)]
		public virtual string Tooltip
        {
            get
            {
                object v = ViewState["Tooltip"];

                return (v == null) ? "" : (string)v;
            }
            set
            {
                ViewState["Tooltip"] = value;
            }
        }

        /// <summary>
        /// Icon has no ConfigOption attribute or entry of its own; its value leaves this class only
        /// through IconClsProxy and the IIcon.Icons list.
        /// </summary>
        [Category("6. Action")]
        [DefaultValue(Icon.None)]
        [Description(" ")]
        [Meta]
        public virtual Icon Icon
        {
            get
            {
                object v = ViewState["Icon"];

                return (v == null) ? Icon.None : (Icon)v;
            }
            set
            {
                ViewState["Icon"] = value;
            }
        }

        [ConfigOption("iconCls")]
        [Description(" ")]
        [DefaultValue("")]
        protected virtual string IconClsProxy
        {
            get
            {
                // A non-empty IconCls always wins. Example: with Icon set to anything but None and
                // IconCls empty, the result is the name from
                // Ext.Net.ResourceManager.GetIconClassName. With IconCls "my-icon" the result is
                // "my-icon" whatever Icon holds. With Icon.None and IconCls empty the result is
                // the empty string.
                if (this.Icon != Icon.None && string.IsNullOrEmpty(this.IconCls))
                {
                    return Ext.Net.ResourceManager.GetIconClassName(this.Icon);
                }

                return this.IconCls;
            }
        }

        [Category("6. Action")]
        [DefaultValue("")]
        [Description(" ")]
        [ConfigOption]
        [NotifyParentProperty(true)]
        [Meta]
		public virtual string Target
        {
            get
            {
                // Actions declares its own Target; the two are stored separately, each in its own
                // control's ViewState.
                object v = ViewState["Target"];

                return (v == null) ? "" : (string)v;
            }
            set
            {
                ViewState["Target"] = value;
            }
        }
        #endregion Properties
    }
}
