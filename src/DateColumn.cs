/*
 * A grid column for dates that adds one dateFormat option to the inherited column configuration
 * and reports datecolumn as its client type. The format lives in view state and reaches the
 * configuration only through the ConfigOptions getter, where its default is null.
 */
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

using VALRELIO.Runtime.WebControls;

namespace VALRELIO.Runtime.WebControls
{
    [Meta]
	[Description("")]
    public class DateColumn : ValrelioColumn
    {   
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Xml.Serialization.XmlIgnore()]
        [Newtonsoft.Json.JsonIgnore()]
	    public override ConfigOptionsCollection ConfigOptions
        {
            get
            {
                /*ValrelioColumn Property*/
                ConfigOptionsCollection config = base.ConfigOptions;
                /*DateColumn Property*/                
                config.Add("dateFormat", new ConfigOption("dateFormat", new SerializationOptions("dateFormat"), null, this.DateFormat));
                // Returns the base collection with dateFormat appended after the inherited column
                // options.
                return config;
            }
        }

        [Description("")]
        public DateColumn()
        {
        	
        }
        
        [ConfigOption("xtype")]
		[Description("")]
		[DefaultValue("")]
    	public override string XType
        {
            get
            {
                // This value is fixed and has no setter, so every DateColumn reports the same
                // type.
                return "datecolumn"; }
        }
        #region DateColumn Properties

        [DefaultValue((string)null)]
        [Meta]
        [ConfigOption]
        [Description(" ")]
        [Category("2. DateColumn")]
        public virtual string DateFormat
        {
            get
            {
                // Returns null when nothing was set, which matches both the DefaultValue attribute
                // and the default passed in ConfigOptions.
                return (string)this.ViewState["DateFormat"];
            }
            set
            {
                this.ViewState["DateFormat"] = value;
            }
        }        
        #endregion DateColumn Properties
    }
}
