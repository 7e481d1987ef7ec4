/*
 * Defines Actions, a toolbox container whose children are Action items, as its
 * ValrelioContainer<Action> base specifies. ParseChildren(true) with PersistChildren(false) makes
 * nested markup parse into properties, which matches the toolbox snippet that places one Action
 * inside an Items element. The class itself adds only a Target setting kept in ViewState and
 * emitted under the target key, plus fixed XType and InstanceOf strings.
 */
#region Imports

using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Ext.Net;

#endregion

namespace VALRELIO.Runtime.WebControls
{
    [System.Drawing.ToolboxBitmap(typeof(Actions), "Build.Resources.ToolboxIcons.Actions.bmp")]
    [ToolboxItem(true)]
    [ToolboxData("<{0}:Actions runat=\"server\"><Items><{0}:Action runat=\"server\"></{0}:Action></Items></{0}:Actions>")]
    [Description("")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [Designer(typeof(EmptyDesigner))]
    [Meta]
	public class Actions : ValrelioContainer<Action>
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
                // Appends target after the base container's entries. The default passed is the
                // same empty string that the getter returns when Target is unset.
                var configOptions = base.ConfigOptions;
                configOptions.Add("target", new ConfigOption("target", new SerializationOptions("target"), "", this.Target));

                return configOptions;
            }
        }

		#region Properties

        [Description("")]
        [Category("0. About")]
        public override string XType
        {
            get
            {
                // Fixed value shared by every Actions instance; it is not stored in ViewState.
                return "actions";
            }
        }

        [Description("")]
        [Category("0. About")]
        public override string InstanceOf
        {
            get
            {
                return "Valrelio.net.Actions";
            }
        }

        [Category("6. Actions")]
        [DefaultValue("")]
        [Description(" ")]
        [ConfigOption]
        [NotifyParentProperty(true)]
        [Meta]
        public virtual string Target
        {
            get
            {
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
