/*
 * State-managed item that describes one icon entry by a key, an icon name and an icon class. Key,
 * IconName, Icon and IconCls are kept in ViewState. IconClsProxy derives the class to send from
 * Icon and IconCls. ConfigOptions appends key, iconName and that derived class, while Icon itself
 * carries no ConfigOption attribute and is read only by IconClsProxy.
 */
using System.ComponentModel;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Ext.Net;
using VALRELIO.Runtime.WebUI;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    [Meta]
    public class DisplayIcon : StateManagedItem
    {
        #region 文档属性

        [XmlIgnore]

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

        [Browsable(false)]

        [JsonIgnore]

        [EditorBrowsable(EditorBrowsableState.Never)]

        public override ConfigOptionsCollection ConfigOptions // overridden to hide it from html markup
        {
            get
            {
                ConfigOptionsCollection baseOptions = base.ConfigOptions;
                // Key and IconName are paired with "", the same value their getters return when
                // unset.
                baseOptions.Add("key", new ConfigOption("key", new SerializationOptions("key"), "", this.Key));
                baseOptions.Add("iconName", new ConfigOption("iconName", new SerializationOptions("iconName"), "", this.IconName));
                // Stored under the dictionary key iconClsProxy but serialized with the name
                // iconCls, so the client receives the derived class under iconCls.
                baseOptions.Add("iconClsProxy", new ConfigOption("iconClsProxy", new SerializationOptions("iconCls"), "", this.IconClsProxy));

                return baseOptions;
            }
        }

        #endregion


        #region 平台属性
        /// <summary>
        /// 配置项Key
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ConfigOption()]
        [Meta]
        [Category("DisplayIcon")]

        [Description(" ")]
        public virtual string Key
        {
            get
            {
                object o = this.ViewState["Key"];
                // Unset reads as "", never null.
                return (o == null ? "" : (string)o);
            }

            set
            {
                this.ViewState["Key"] = value;
            }
        }
        /// <summary>
        /// Icon名称
        /// </summary>
        [Category("DisplayIcon")]
        [ConfigOption()]
        [Meta]
        [Description(" ")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]

        public virtual string IconName
        {
            get
            {
                object o = this.ViewState["IconName"];
                // Unset reads as "".
                return (o == null ? "" : (string)o);
            }

            set
            {
                this.ViewState["IconName"] = value;
            }
        }
        /// <summary>
        /// Icon类名
        /// </summary>
        [ConfigOption("iconCls")]
        [DefaultValue("")]
        [Description(" ")]
        public virtual string IconClsProxy
        {
            get
            {

                // An explicit IconCls always wins. For example, IconCls "x" returns "x" whatever
                // Icon is, while an Icon other than None with IconCls "" returns the class name
                // that ResourceManager.GetIconClassName generates for that enum value.
                if (Icon != Ext.Net.Icon.None && string.IsNullOrEmpty(IconCls))
                {
                    return Ext.Net.ResourceManager.GetIconClassName(Icon);
                }
                // Otherwise IconCls. With neither IconCls nor Icon set, the result is "".
                return IconCls;
            }

        }
        /// <summary>
        /// Icon
        /// </summary>
        [DefaultValue(Ext.Net.Icon.None)]

        [Meta]
        [Description(" ")]
        [Category("6. DisplayIcon")]

        public virtual Ext.Net.Icon Icon
        {
            get
            {
                object o = this.ViewState["Icon"];
                // Unset reads as Icon.None, which makes IconClsProxy skip the generated class and
                // return IconCls instead.
                return (o == null ? Ext.Net.Icon.None : (Ext.Net.Icon)o);
            }

            set
            {
                this.ViewState["Icon"] = value;
            }
        }
        /// <summary>
        /// Icon类名
        /// </summary>
        [Description(" ")]
        [Category("6. DisplayIcon")]
        [ConfigOption]
        [DefaultValue("")]
        [NotifyParentProperty(true)]

        public virtual string IconCls
        {
            get
            {
                // Unset reads as "", which is the case in which a chosen Icon supplies the class
                // through IconClsProxy.
                object o = this.ViewState["IconCls"];
                return (o == null ? "" : (string)o);
            }

            set
            {
                this.ViewState["IconCls"] = value;
            }
        }
        #endregion
    }
}
