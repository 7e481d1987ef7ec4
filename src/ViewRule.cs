/*
 * Defines a view rule: a rule carrying a data source, an expression, a localizable description and
 * a collection of rule items, all passed to the client as config options. The three strings live
 * in view state. The item collection is held in a field that is created on first access and
 * exposed as an inner-property child for markup. ConfigOptions appends all four to the base rule's
 * options each time it is read.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Xml.Serialization;
using Ext.Net;
using Newtonsoft.Json;
using VALRELIO.Runtime.Metadata;

namespace VALRELIO.Runtime.WebControls
{
    [MetaAttribute]
    [Description("视图规则")]
    public class ViewRule : Rule
    {
        #region Properties
        [Description("")]
        [Category("0. About")]
        public override string InstanceOf
        {
            get
            {
                return "Valrelio.net.rule.ViewRule";
            }
        }

        [Description("")]
        [Category("0. About")]
        public override string XType
        {
            get
            {
                return "viewrule";
            }
        }

        [Category("1. ViewRule")]
        [Description("数据源")]
        [ConfigOption]
        [MetaAttribute]
        [NotifyParentPropertyAttribute(true)]
        [DefaultValue("")]
        public virtual String DataSource
        {
            // Unset strings read as empty, which matches the empty-string defaults in
            // ConfigOptions.
            get { return (String)ViewState["DataSource"] ?? ""; }
            set { ViewState["DataSource"] = value; }
        }

        [Category("1. ViewRule")]
        [Description("执行表达式")]
        [ConfigOption]
        [MetaAttribute]
        [NotifyParentPropertyAttribute(true)]
        [DefaultValue("")]
        public virtual String Expression
        {
            get { return (String)ViewState["Expression"] ?? ""; }
            set { ViewState["Expression"] = value; }
        }

        [Category("1. ViewRule")]
        [Description("规则描述")]
        [ConfigOption]
        [Localizable(true)]
        [NotifyParentPropertyAttribute(true)]
        [DefaultValue("")]
        public virtual String Description
        {
            // Of the three strings, only the description is marked Localizable.
            get { return (String)ViewState["Description"] ?? ""; }
            set { ViewState["Description"] = value; }
        }


        #endregion

        #region Child Properties

        /// <summary>
        /// Created lazily by Items, so it stays null until the first read; reading the field
        /// directly can therefore give null.
        /// </summary>
        private RuleItemCollection items;

        /// <summary>
        /// ViewRule
        /// </summary>
        [Category("8. ViewRule")]
        [Description("")]
        [ConfigOption("items", JsonMode.Object)]
        [MetaAttribute]
        [PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
        public RuleItemCollection Items
        {
            get
            {
                if (items == null)
                {
                    items = new RuleItemCollection();
                }
                return items;
            }
        }

        #endregion
        
        #region API

        [JsonIgnore]
        [Browsable(false)]
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection viewRuleCol = base.ConfigOptions;
                viewRuleCol.Add("dataSource", new ConfigOption("dataSource", new SerializationOptions("dataSource"), "", DataSource));
                viewRuleCol.Add("expression", new ConfigOption("expression", new SerializationOptions("expression"), "", Expression));
                viewRuleCol.Add("description", new ConfigOption("description", new SerializationOptions("description"), "", Description));
                
                // Items is serialized as an object with null as its default. Reading Items here
                // also creates the collection if it does not exist yet, so this option never
                // carries null.
                viewRuleCol.Add("items", new ConfigOption("items", new SerializationOptions("items", JsonMode.Object), null, Items));
                return viewRuleCol;
            }
        }
        #endregion
    }
}
