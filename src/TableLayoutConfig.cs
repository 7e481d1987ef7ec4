/*
 * Extends Ext.Net's table layout configuration with a ColumnWidths string that is kept in
 * ViewState. ConfigOptions appends that string to the inherited options under "columnWidths" with
 * a null default. The value is passed through as stored; nothing here parses or checks it.
 */
using System;
using System.ComponentModel;

using Ext.Net;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    public class TableLayoutConfig : Ext.Net.TableLayoutConfig
    {
        [Browsable(false)]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                ConfigOptionsCollection props = base.ConfigOptions;
                // The value comes from the getter, so an unset property is sent as an empty string
                // rather than null.
                props.Add("columnWidths", new ConfigOption("columnWidths", new SerializationOptions("columnWidths"), null, this.ColumnWidths));
                return props;
            }
        }
        [ConfigOption(JsonMode.Array)]
        [DefaultValue(null)]
        [Description("")]
        public string ColumnWidths
        {
            get
            {
                // Missing or null entries read as an empty string, so callers never receive null.
                // Any other text, such as "100,200", is returned exactly as it was set.
                return this.ViewState["ColumnWidths"] == null ? "" : (string)this.ViewState["ColumnWidths"];
            }
            set
            {
                this.ViewState["ColumnWidths"] = value;
            }
        }
    }
}
