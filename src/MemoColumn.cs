/*
 * Grid column of client xtype memocolumn that adds a BrowseType setting to the options inherited
 * from ValrelioColumn.
 */
using Ext.Net;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
  [MetaAttribute, Description("")]
  public class MemoColumn : ValrelioColumn
  {
    [JsonIgnore]
    [Browsable(false)]
    [XmlIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
    public override ConfigOptionsCollection ConfigOptions
    {
      get
      {
        var c = base.ConfigOptions;
        c.Add("browseType", new ConfigOption("browseType", new SerializationOptions("browseType"), BrowseType.Text, BrowseType));
        return c;
      }
    }


    #region XType

    [DefaultValue("")]
    [ConfigOption("xtype")]
    [Description("")]
    public override string XType
    {
      get
      {
        return "memocolumn";
      }
    }

    #endregion    
    #region BrowseType
    [Category("1. MemoColumn")]
    [MetaAttribute, Description("")]
    [ConfigOption]
    [NotifyParentProperty(true), DefaultValue(BrowseType.Text)]
    public virtual BrowseType BrowseType
    {
      // Unset reads as BrowseType.Text, the same value registered as the browseType option
      // default, so the column behaves as Text until another type is assigned.
      get { return ViewState["BrowseType"] == null ? BrowseType.Text : (BrowseType)ViewState["BrowseType"]; }
      set { ViewState["BrowseType"] = value; }
    }
    #endregion
  }
}
