/*
 * Base for the items a view rule holds. Each item names a component, a target property and a
 * value, kept as strings in view state, and is written to the client with an xtype taken from the
 * subclass. Subclasses such as GridViewRuleItem override XType and add their own enum-valued
 * Property option on top of the options built here.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;
using Ext.Net;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// ViewRuleItem
    /// </summary>
    [MetaAttribute]
    [Description("")]
    public abstract class ViewRuleItem : StateManagedItem
    {
        #region Properties

        [Description("")]
        [Category("0. About")]
        public override string InstanceOf
        {
            get
            {
                // Not overridden by GridViewRuleItem, GridViewColumnRuleItem or the entity view
                // items, which differ only by xtype.
                return "Valrelio.net.rule.ViewRuleItem";
            }
        }

        [Description("")]
        [Category("0. About")]
        public virtual string XType
        {
            get
            {
                // Empty in the base class. It is declared virtual here and read by ConfigOptions,
                // so a subclass gets a nonempty xtype only by overriding it.
                return "";
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [Category("1. ViewRuleItem")]
        [Description("组件名")]
        [ConfigOption]
        [MetaAttribute]
        [NotifyParentPropertyAttribute(true)]
        [DefaultValue("")]
        public virtual String Name
        {
            // Name, Target and Value all read as the empty string when unset.
            get { return (String)ViewState["Name"] ?? ""; }
            set { ViewState["Name"] = value; }
        }

        /// <summary>
        /// 目标属性
        /// </summary>
        [Category("1. ViewRuleItem")]
        [Description("目标属性")]
        [ConfigOption]
        [MetaAttribute]
        [NotifyParentPropertyAttribute(true)]
        [DefaultValue("")]
        public virtual String Target
        {
            get { return (String)ViewState["Target"] ?? ""; }
            set { ViewState["Target"] = value; }
        }

        /// <summary>
        /// 属性值
        /// </summary>
        [Category("1. ViewRuleItem")]
        [Description("属性值")]
        [ConfigOption]
        [MetaAttribute]
        [NotifyParentPropertyAttribute(true)]
        [DefaultValue("")]
        public virtual String Value
        {
            get { return (String)ViewState["Value"] ?? ""; }
            set { ViewState["Value"] = value; }
        }
        #endregion

        [JsonIgnore]
        [Browsable(false)]
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                var configOptions = base.ConfigOptions;
                // xtype is taken from the virtual XType, so a subclass's override decides the
                // value. It is added before name, target and value.
                configOptions.Add("xtype", new ConfigOption("xtype", new SerializationOptions("xtype"), "", XType));
                configOptions.Add("name", new ConfigOption("name", new SerializationOptions("name"), "", Name));
                configOptions.Add("target", new ConfigOption("target", new SerializationOptions("target"), "", Target));
                configOptions.Add("value", new ConfigOption("value", new SerializationOptions("value"), "", Value));
                return configOptions;
            }
        }
    }
}
