/*
 * Extends the Ext.Net menu item with a string Action held in ViewState and appends it, under the
 * key action, to the config entries the base class produces.
 */
using System;
using Ext.Net;
using System.ComponentModel;

namespace VALRELIO.Runtime.WebControls
{
	[ToolboxItem(false)]
    [Description(" ")]
	[Meta]
	public class MenuItem : Ext.Net.MenuItem
	{
        [ConfigOption]
        [DefaultValue(null)]
        [NotifyParentProperty(true)]
        [Description(" ")]
        [Category("6. MenuItem")]
        [Meta]
        public virtual String Action
        {
            // The getter returns "" when nothing is set, the same as the default checked in
            // ConfigOptions, so an unset Action is not sent.
            get { return (ViewState["Action"] as String) ?? ""; }
            set { ViewState["Action"] = value; }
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
                // The inherited entries stay in place, and the action entry is added to the same
                // list before it is returned.
                ConfigOptionsCollection list = base.ConfigOptions;

                list.Add("action", new ConfigOption("action", new SerializationOptions("action"), "", this.Action));

                return list;
            }
        }
	}
}
