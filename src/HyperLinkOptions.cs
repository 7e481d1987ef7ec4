/*
 * Holds a hyperlink's settings as a state-managed item: plain values live in ViewState under their
 * property names, and the parameter list is a child collection created on first read. Each getter
 * falls back to a fixed value when its key is absent. ConfigOptions turns the values into named
 * client config entries whose defaults equal those fallbacks, so unset properties match their
 * defaults. Type is written as its enum name, and the items are unrolled.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    [Meta]
    public class HyperLinkOptions : StateManagedItem
    {
        [ConfigOption]
        [DefaultValue("")]
        [Description(" ")]
        [Category("HyperLinkOptions")]
        [Meta]
        public virtual String Href
        {
            // The as-cast with ?? makes a missing key, or a null stored through the setter, read
            // back as an empty string.
            get { return (ViewState["Href"] as String) ?? ""; }
            set { ViewState["Href"] = value; }
        }

        [ConfigOption]
        [DefaultValue("")]
        [Description(" ")]
        [Category("HyperLinkOptions")]
        [Meta]
        public virtual String PageFullName
        {
            get { return (ViewState["PageFullName"] as String) ?? ""; }
            set { ViewState["PageFullName"] = value; }
        }

        [ConfigOption]
        [DefaultValue(HyperLinkType.Href)]
        [NotifyParentProperty(true)]
        [Meta]
        [Description(" ")]
        [Category("HyperLinkOptions")]
        public virtual HyperLinkType Type
        {
            get
            {
                // A missing key reads as HyperLinkType.Href, the same value declared by
                // DefaultValue and passed as the default in ConfigOptions.
                return (ViewState["Type"] != null) ? (HyperLinkType)ViewState["Type"] : HyperLinkType.Href;
            }
            set
            {
                ViewState["Type"] = value;
            }
        }

        /// <summary>
        /// Backing field for Items; null until Items is first read.
        /// </summary>
        private HyperLinkParamCollection items;
        [Description("")]
        [Category("8. Link")]
        [Meta]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [ConfigOption("items", JsonMode.UnrollCollection)]
        public virtual HyperLinkParamCollection Items
        {
            get
            {
                // The collection is created on first read with this object as its Parent, so every
                // later read returns that same instance.
                if (items == null)
                {
                    items = new HyperLinkParamCollection();
                    items.Parent = this;
                }
                return items;
            }
        }

        [ConfigOption]
        [DefaultValue("")]
        [Description(" ")]
        [Category("HyperLinkOptions")]
        [Meta]
        public virtual String Title
        {
            get { return (ViewState["Title"] as String) ?? ""; }
            set { ViewState["Title"] = value; }
        }

        [ConfigOption]
        [DefaultValue("")]
        [Description(" ")]
        [Category("HyperLinkOptions")]
        [Meta]
        public virtual String Target
        {
            get { return (ViewState["Target"] as String) ?? ""; }
            set { ViewState["Target"] = value; }
        }

        [ConfigOption]
        [DefaultValue(0)]
        [NotifyParentProperty(true)]
        [Description(" ")]
        [Category("HyperLinkOptions")]
        [Meta]
        public virtual int PageWidth
        {
            get
            {
                // With no stored value the width reads as 0, matching both the DefaultValue
                // attribute and the pageWidth default in ConfigOptions.
                return (ViewState["PageWidth"] != null) ? (int)ViewState["PageWidth"] : 0;
            }
            set
            {
                ViewState["PageWidth"] = value;
            }
        }

        [ConfigOption]
        [DefaultValue(0)]
        [NotifyParentProperty(true)]

        [Description(" ")]
        [Category("HyperLinkOptions")]
        [Meta]
        public virtual int PageHeight
        {
            get
            {
                // Falls back to 0 like PageWidth, the same value used as the pageHeight default
                // below.
                return (ViewState["PageHeight"] != null) ? (int)ViewState["PageHeight"] : 0;
            }
            set
            {
                ViewState["PageHeight"] = value;
            }
        }

        [Browsable(false)]
        [Newtonsoft.Json.JsonIgnore()]
        [System.Xml.Serialization.XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                // Starts from the list the base class returns and adds one entry per property of
                // this class. The third ConfigOption argument is the default each value is
                // compared with, and each default equals the matching getter's fallback.
                ConfigOptionsCollection list = base.ConfigOptions;

                list.Add("href", new ConfigOption("href", new SerializationOptions("href"), "", this.Href));
                list.Add("pageFullName", new ConfigOption("pageFullName", new SerializationOptions("pageFullName"), "", this.PageFullName));
                // JsonMode.ToString writes the enum through ToString, so the client receives the
                // member name, e.g. Href, rather than its number.
                list.Add("type", new ConfigOption("type", new SerializationOptions(JsonMode.ToString), HyperLinkType.Href, this.Type));
                list.Add("title", new ConfigOption("title", new SerializationOptions("title"), "", this.Title));
                list.Add("target", new ConfigOption("target", new SerializationOptions("target"), "", this.Target));
                // Reading Items here creates the collection if it was never touched.
                // JsonMode.UnrollCollection writes its members out one by one under items.
                list.Add("items", new ConfigOption("items", new SerializationOptions("items", JsonMode.UnrollCollection), null, this.Items));
                list.Add("pageHeight", new ConfigOption("pageHeight", new SerializationOptions("pageHeight"), 0, this.PageHeight));
                list.Add("pageWidth", new ConfigOption("pageWidth", new SerializationOptions("pageWidth"), 0, this.PageWidth));

                return list;
            }
        }
    }
}
