/*
 * Builds a multi-select combo for enum values on top of MultiCombo. It reports its own client type
 * names, keeps an EnumType string in ViewState and sends it as enumType. When no items are
 * declared, the store data is not built from items: the page's resource manager is asked for a
 * placeholder for this field instead.
 */
using System;
using Ext.Net;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web;
using System.Web.UI.WebControls;

namespace VALRELIO.Runtime.WebControls
{
	[ToolboxData("<{0}:MultiSelectEnumField runat=\"server\"></{0}:MultiSelectEnumField>")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [Description(" ")]
    [ToolboxBitmap(typeof(MultiSelectEnumField), "Build.Resources.ToolboxIcons.MultiChoiceEnumField.bmp")]
    [global::System.Web.UI.ControlValueProperty("Text")]
    [DefaultProperty("Text")]
	[ValidationProperty("Text")]
    [SupportsEventValidation]
    [Designer(typeof(EmptyDesigner))]
    [Meta]
	public class MultiSelectEnumField : MultiCombo, IEnumField
	{
		[Description("")]
        public MultiSelectEnumField()
            : base()
	    {}

        /// <summary>
        /// Exposes the base ClientInitID through a public getter and returns the base value
        /// unchanged.
        /// </summary>
        public string ClientInitID
		{
			get
			{
				return base.ClientInitID;
			}
		}

		[Description("")]
		[Category("0. About")]
		public override string XType
		{
			get { return "netmulticombo"; }
		}

		[Description("")]
		[Category("0. About")]
		public override string InstanceOf
		{
			get { return "Ext.net.MultiCombo"; }
		}

		[Description("")]
		protected override string ItemsToStore
		{
			get
			{
				// With zero declared items the data comes from GenEnumDataPlaceHolder, which
				// requires the page's ResourceManager to be this namespace's ResourceManager. Any
				// declared item switches back to the base behaviour.
				if (Items.Count == 0)
				{
					return (ResourceManager as VALRELIO.Runtime.WebControls.ResourceManager).GenEnumDataPlaceHolder(this);
				}
				else
				{
					return base.ItemsToStore;
				}
			}
		}

        [Description(" ")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[ConfigOption]
        [Meta]
        [Category("6. MultiSelectEnumField")]
        public virtual String EnumType
        {
            get { return (ViewState["EnumType"] as String) ?? ""; }
            set { ViewState["EnumType"] = value; }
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
                ConfigOptionsCollection list = base.ConfigOptions;
                // enumType is sent with an empty-string default, the same as the getter's fallback
                // for an unset value.
                list.Add("enumType", new ConfigOption("enumType", new SerializationOptions("enumType"), "", this.EnumType));
                return list;
            }
        }


    }
}
