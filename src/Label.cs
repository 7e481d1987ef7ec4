/*
 * Ext.Net label extended with a background color and horizontal and vertical alignment. Each is
 * kept in ViewState with a fixed fallback and added to the client configuration alongside the base
 * label options.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using Ext.Net;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
  [Description(" ")]
    [MetaAttribute]
  [ToolboxData("<{0}:Label runat=\"server\" />")]
  [ToolboxBitmap(typeof(Label), "Build.Resources.ToolboxIcons.Label.bmp")]
  [DefaultProperty("Html")]
  [ParseChildren(true, "Html")]
  [PersistChildren(false)]
  [SupportsEventValidation]
  [Designer(typeof(LabelDesigner))]
    public class Label : Ext.Net.Label
    {
    [JsonIgnore]
    [Browsable(false)]
    [XmlIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override ConfigOptionsCollection ConfigOptions
    {
      get
      {
        var c = base.ConfigOptions;
        c.Add("backColor", new ConfigOption("backColor", new SerializationOptions("backColor"), "", this.BackColor));
        // Both alignments are serialized with JsonMode.Value. Their registered defaults, left and
        // middle, match the getters' fallbacks, so an unset alignment reads back as that default.
        c.Add("textAlign", new ConfigOption("textAlign", new SerializationOptions((JsonMode.Value)), TextAlign.left, this.TextAlign));
        c.Add("verticalAlign", new ConfigOption("verticalAlign", new SerializationOptions((JsonMode.Value)), VerticalAlign.middle, this.VerticalAlign));
        return c;
      }
    }

       #region BackColor

    [Description(" ")]
    [MetaAttribute]
    [DefaultValue("")]
    [ConfigOption()]
    [NotifyParentProperty(true)]
    public virtual string BackColor
    {
      get
      {
        // The cast lets a missing entry through as null, which the coalescing turns into an empty
        // string.
        return (string)ViewState["BackColor"] ?? "";
      }
      set
      {
        ViewState["BackColor"] = value;
      }
    }

    #endregion 
      #region TextAlign
    [Category("Label")]
  [Description(" ")]   
    [NotifyParentProperty(true)]
    [ConfigOption(JsonMode.Value)]
    [DefaultValue(TextAlign.left)]
    public virtual TextAlign TextAlign
    {
      get
      {
        object textAlign = ViewState["TextAlign"];
        // Only a stored value is unboxed; otherwise left is returned.
        if (textAlign != null)
          return (TextAlign)textAlign;

        return TextAlign.left;
      }
      set
      {
        ViewState["TextAlign"] = value;
      }
    }
      #endregion
      #region VerticalAlign
    [Category("Label")]
  [Description(" ")]        
    [ConfigOption(JsonMode.Value)]
    [DefaultValue(VerticalAlign.middle)]
    [NotifyParentProperty(true)]
    public virtual VerticalAlign VerticalAlign
    {
      get
      {
        object verticalAlign = ViewState["VerticalAlign"];
        // Same pattern as TextAlign, falling back to middle.
        if (verticalAlign != null)
          return (VerticalAlign)verticalAlign;

        return VerticalAlign.middle;
      }
      set
      {
        ViewState["VerticalAlign"] = value;
      }
    }
      #endregion
  }
}
