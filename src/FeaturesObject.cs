/*
 * Holds a dialog width and height as strings in view state and exposes them as the dialogWidth and
 * dialogHeight options, appended to the inherited configuration.
 */
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

using VALRELIO.Runtime.WebControls;

namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    public class FeaturesObject : Ext.Net.StateManagedItem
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
                ConfigOptionsCollection config = base.ConfigOptions;                
                config.Add("dialogWidth", new ConfigOption("dialogWidth", new SerializationOptions("dialogWidth"), "", this.DialogWidth));
                config.Add("dialogHeight", new ConfigOption("dialogHeight", new SerializationOptions("dialogHeight"), "", this.DialogHeight));
                // Both options use an empty string as their default, the same value their getters
                // return when unset.
                return config;
            }
        }

		[ConfigOption]
		[DefaultValue("")]
		[Description(" ")]
		[Category("Features")]
        public virtual string DialogWidth
		{
			get
			{
				// The sizes are strings, not numbers, so whatever text is set is stored and sent
				// as given. An unset size reads as an empty string.
				return (string)ViewState["DialogWidth"] ?? "";
			}
			set
			{
				ViewState["DialogWidth"] = value;
			}
		}
		
		[ConfigOption]
		[DefaultValue("")]
		[Description(" ")]
		[Category("Features")]
        public virtual string DialogHeight
		{
			get
			{
				// Like DialogWidth, an unset height reads as an empty string, never null.
				return (string)ViewState["DialogHeight"] ?? "";
			}
			set
			{
				ViewState["DialogHeight"] = value;
			}
		}

        /// <summary>
		/// Empty constructor.
		/// </summary>
		public FeaturesObject(){}
    }
}
