/*
 * A grid column that carries an expression string in view state, adds it to the inherited column
 * options under the expression key and reports expressioncolumn as its client type.
 */
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

using VALRELIO.Runtime.WebControls;

namespace VALRELIO.Runtime.WebControls
{
    [Meta]
	[Description("")]
    public class ExpressionColumn : ValrelioColumn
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
                /*ExpressionColumn Property*/                
                config.Add("expression", new ConfigOption("expression", new SerializationOptions("expression"), null, this.Expression));
                // Returns the base collection with expression appended after the inherited column
                // options.
                return config;
            }
        }

        [Description("")]
        public ExpressionColumn()
        {
        	
        }
        
        [ConfigOption("xtype")]
		[Description("")]
		[DefaultValue("")]
    	public override string XType
        {
            get
            {
                // This value is constant with no setter, so every ExpressionColumn reports the
                // same type.
                return "expressioncolumn"; }
        }
        #region ExpressionColumn Properties

        [DefaultValue("")]
        [Meta]
        [ConfigOption]
        [Description(" ")]
        [Category("2. ExpressionColumn")]
        public virtual string Expression
        {
            get
            {
                // The getter does not coalesce null, so an unset expression reads as null. Null is
                // also the default passed in ConfigOptions.
                return (string)this.ViewState["Expression"];
            }
            set
            {
                this.ViewState["Expression"] = value;
            }
        }        
        #endregion ExpressionColumn Properties
    }
}
