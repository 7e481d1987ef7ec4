/*
 * Radio group whose option list comes from the server. EnumType names the enumeration, and
 * EnumItems asks the page's resource manager for the matching item data each time it is read.
 * ConfigOptions passes EnumType as a string and EnumItems as raw script text to the client group.
 */
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;
using Newtonsoft.Json;
using System.Xml.Serialization;
  using System.Drawing;
  using System.Drawing.Design;

namespace VALRELIO.Runtime.WebControls
{
  /// <summary>
  /// Radio group whose items can be built from the enumeration named by EnumType. The item data is
  /// computed on the server and passed to Ext.ux.form.ValrelioRadioGroup.
  /// </summary>
  [MetaAttribute]
  [DefaultProperty("Text")]
  [ValidationProperty("Text")]
  [ControlValueProperty("Text")]
  [ParseChildren(true)]
  [PersistChildren(false)]
  [SupportsEventValidation]
  [Description(" ")]
  [Designer(typeof(EmptyDesigner))]
  [ToolboxData("<{0}:RadioGroup runat=\"server\" />")]
  [Designer(typeof(EmptyDesigner))]
  [ToolboxBitmap(typeof(RadioGroup), "Build.Resources.ToolboxIcons.RadioGroup.bmp")]
  public class RadioGroup : Ext.Net.RadioGroup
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
        ConfigOptionsCollection configOptions = base.ConfigOptions;
        configOptions.Add("enumType", new ConfigOption("enumType", new SerializationOptions("enumType"), "", EnumType));
        // JsonMode.Raw writes the EnumItems text into the configuration unquoted, so whatever the
        // resource manager returns must already be valid script.
        configOptions.Add("enumItems", new ConfigOption("enumItems", new SerializationOptions("enumItems", JsonMode.Raw), "", EnumItems));
        return configOptions;
      }
    }

    [Description("")]
    [Category("0.About")]
    public override string InstanceOf
    {
      get
      {
        return "Ext.ux.form.ValrelioRadioGroup";
      }
    }
    [Description("")]
    [Category("0.About")]
    public override string XType
    {
      get
      {
        return "gtpradiogroup";
      }
    }

    #region EnumType
    [Description("")]
    [Category("1.RadioGroup")]
    [MetaAttribute]
    [DefaultValue("")]
    [ConfigOption]
    [NotifyParentProperty(true)]
    public virtual string EnumType
    {
      get
      {
        object s = ViewState["EnumType"];
        return s == null ? "" : (string)s;
      }
      set
      {
        ViewState["EnumType"] = value;
      }
    }
    #endregion
    #region EnumItems
    [Description("")]
    [Category("1.RadioGroup")]
    [MetaAttribute]
    [DefaultValue("")]
    [ConfigOption]
    [NotifyParentProperty(true)]
    public virtual string EnumItems
    {
      get
      {
        // With no EnumType the result is an empty string, equal to the registered default, and the
        // resource manager is not called.
        string returnValue = string.Empty;
        if (!string.IsNullOrEmpty(EnumType))
        {
          // Computed on every read from EnumType and the group's DataIndex; nothing is stored, and
          // the property has no setter.
          returnValue = (ResourceManager as ResourceManager).GetRadioGroupData(EnumType, DataIndex);
        }
        return returnValue;
      }
    }
    #endregion
  }
}
