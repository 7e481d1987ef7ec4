/*
 * Defines a grid column on top of ValrelioColumn whose only specific behaviour is a fixed xtype of
 * "textcolumn". Its ConfigOptions override passes the inherited list through unchanged.
 */
using System.ComponentModel;
using VALRELIO.Runtime.WebControls;
using Ext.Net;
using System.Web.UI;
using Newtonsoft.Json;
using System.Xml.Serialization;


namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    [Meta]
    public class TextColumn : ValrelioColumn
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
                // Returns the inherited list as is and adds no entries.
                return base.ConfigOptions;
            }
        }
        
        [Description("")]
        public TextColumn() {}

        [ConfigOption("xtype")]
        [DefaultValue("")]
        [Description("")]
        public override string XType
        {
            // A constant with no setter, so every instance serializes the same xtype.
            get { return "textcolumn"; }
        }
    }
    
}
