/*
 * A form panel variant that reports its own client type names, flags itself through IsQueryPanel
 * and carries a QueryPlan string in ViewState. ConfigOptions appends that string to the inherited
 * entries as queryPlan, with an empty-string default that matches the getter's fallback.
 */
using System;
using Ext.Net;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Web.UI;

namespace VALRELIO.Runtime.WebControls
{
    [ToolboxBitmap(typeof(FormPanel), "Build.Resources.ToolboxIcons.QueryPanel.bmp")]
    [Designer(typeof(EmptyDesigner))]
    [ToolboxData("<{0}:QueryPanel runat=\"server\" Title=\"Title\" Padding=\"5\" ButtonAlign=\"Right\" Height=\"185\" Width=\"300\"><Items><{0}:TextField runat=\"server\" FieldLabel=\"Label\" AnchorHorizontal=\"100%\" /></Items><Buttons><{0}:Button runat=\"server\" Icon=\"Disk\" Text=\"Submit\" /></Buttons></{0}:QueryPanel>")]
    [Meta]
    [Description(" ")]
    public class QueryPanel : FormPanel
    {
        [Description("")]
        public QueryPanel()
            : base()
        { }

		/// <summary>
		/// Always true for this class; it is virtual, so a subclass may override it.
		/// </summary>
		public virtual bool IsQueryPanel
		{
			get
			{
				return true;
			}
		}

        /// <summary>
        /// XType and InstanceOf give the client-side type names for this panel, replacing the
        /// values the base form panel would report.
        /// </summary>
        [Category("0. About")]
        [Description("")]
        public override string XType
        {
            get
            {
                return "gtpquerypanel";
            }
        }

        [Category("0. About")]
        [Description("")]
        public override string InstanceOf
        {
            get
            {
                return "Ext.ux.form.ValrelioQueryPanel";
            }
        }

        [Category("6. QueryPanel")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Description(" ")]
        [ConfigOption]
        [Meta]
        public virtual String QueryPlan
        {
            // Holds a string rather than a QueryPlan object; an unset value reads as an empty
            // string.
            get { return (ViewState["QueryPlan"] as String) ?? ""; }
            set { ViewState["QueryPlan"] = value; }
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
                // Reuses the base list and adds the single queryPlan entry to it.
                ConfigOptionsCollection list = base.ConfigOptions;
                list.Add("queryPlan", new ConfigOption("queryPlan", new SerializationOptions("queryPlan"), "", this.QueryPlan));
                return list;
            }
        }
    }
}
