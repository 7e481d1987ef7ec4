/*
 * A grid column with an i18n flag that is stored in view state, added to the inherited column
 * options and sent with enumcolumn as the client type. The flag defaults to false both in its
 * getter and in its ConfigOptions entry.
 */
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

using VALRELIO.Runtime.WebControls;

namespace VALRELIO.Runtime.WebControls
{
    [Meta]
	[Description("")]
    public class EnumColumn : ValrelioColumn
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
                /*EnumColumn Property*/                
                config.Add("i18n", new ConfigOption("i18n", new SerializationOptions("i18n"), false, this.I18N));
                // Returns the base collection with i18n appended after the inherited column
                // options.
                return config;
            }
        }

        [Description("")]
        public EnumColumn()
        {
        	
        }
        
        [DefaultValue("")]
		[Description("")]
		[ConfigOption("xtype")]
    	public override string XType
        {
            get
            {
                // This value is constant and the override has no setter, so every EnumColumn
                // reports the same type.
                return "enumcolumn"; }
        }
        #region EnumColumn Properties

        [Description("")]
        [Meta]
        [ConfigOption]
        [DefaultValue(false)]
        [Category("2. EnumColumn")]
        [NotifyParentProperty(true)]
        public virtual bool I18N
        {
            get
            {
                object i18n = this.ViewState["I18N"];
                // Null means the flag was never set and gives false. Otherwise the stored value is
                // unboxed as bool.
                return (i18n == null ? false : (bool)i18n);
            }
            set
            {
                this.ViewState["I18N"] = value;
            }
        }        
        #endregion EnumColumn Properties
    }
}
