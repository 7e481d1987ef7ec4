/*
 * Server-side wrapper for the client component Ext.ux.form.ImageField, an image picker built on a
 * trigger field. Each setting lives in ViewState, and its getter falls back to a fixed default
 * when the setting is unset. ConfigOptions pairs every client option name with that same default
 * and the current value, so server-side state reaches the client configuration under those names.
 * Listeners and DirectEvents are created on first access and handed to the same collection.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;
using Newtonsoft.Json;
using System.Xml.Serialization;
  using System.Drawing;
  using System.Drawing.Design;

namespace VALRELIO.Runtime.WebControls
{
  [Description(" ")]
  [MetaAttribute]
  [ToolboxData("<{0}:ImageField runat=\"server\"></{0}:ImageField>")]
  [ToolboxBitmap(typeof(ImageField), "Build.Resources.ToolboxIcons.ImageField.bmp")]
  [DefaultProperty("Text")]
  [ValidationProperty("Text")]
  [ControlValueProperty("Text")]
  [ParseChildren(true)]
  [PersistChildren(false)]
  [SupportsEventValidation]
  [Designer(typeof(EmptyDesigner))]
  public class ImageField : BaseTriggerField
  {
    /// <summary>
    /// Extends the base option collection on each read rather than replacing it, so options
    /// registered by BaseTriggerField stay in place and these are appended after them.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [JsonIgnore]
    [Browsable(false)]
    [XmlIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public override ConfigOptionsCollection ConfigOptions
    {
      get
      {
        ConfigOptionsCollection configOptions = base.ConfigOptions;
        configOptions.Add("filters", new ConfigOption("filters", new SerializationOptions("filters"), "all", this.Filters));
        // The defaults passed here, 71 wide and 99 high, match the getters' fallbacks; changing
        // one without the other makes an unset property report a value different from the
        // registered default.
        configOptions.Add("imageWidth", new ConfigOption("imageWidth", new SerializationOptions("imageWidth"), 71, this.ImageWidth));
        configOptions.Add("imageHeight", new ConfigOption("imageHeight", new SerializationOptions("imageHeight"), 99, this.ImageHeight));
        configOptions.Add("defaultImageUrl", new ConfigOption("defaultImageUrl", new SerializationOptions("defaultImageUrl"), "", this.DefaultImageUrl));
        configOptions.Add("triggerShowType", new ConfigOption("triggerShowType", new SerializationOptions("triggerShowType"), TriggerShowType.Float, TriggerShowType));
        // Listeners and DirectEvents are serialized as JSON objects with a null default; reading
        // them here creates the empty collections if they do not exist yet.
        configOptions.Add("listeners", new ConfigOption("listeners", new SerializationOptions("listeners", JsonMode.Object), null, Listeners));
        configOptions.Add("directEvents", new ConfigOption("directEvents", new SerializationOptions("directEvents", JsonMode.Object), null, DirectEvents));

        return configOptions;
      }
    }


    /// <summary>
    /// Fixed client xtype; it is not stored in ViewState and has no setter.
    /// </summary>
    [Description("")]
    [Category("0.About")]
    public override string XType
    {
      get
      {
        return "imagefield";
      }
    }

    /// <summary>
    /// Client class name the control is rendered as, fixed like XType.
    /// </summary>
    [Description("")]
    [Category("0.About")]
    public override string InstanceOf
    {
      get
      {
        return "Ext.ux.form.ImageField";
      }
    }
    #region Properties

    #region HiddenTrigger

    [Description(" ")]
    [MetaAttribute]
    [Category("6. ImageField")]
    [DefaultValue("")]
    [ConfigOption()]
    [NotifyParentProperty(true)]
    public virtual bool HiddenTrigger
    {
      get
      {
        // Unset means true; once assigned, the stored boolean is unboxed and returned.
        if (ViewState["HiddenTrigger"] == null)
          return true;
        return (bool)ViewState["HiddenTrigger"];
      }
      set
      {
        ViewState["HiddenTrigger"] = value;
      }
    }

    #endregion

    #region ImageHeight

    [Description(" ")]
    [MetaAttribute]
    [Category("6. ImageField")]
    [DefaultValue(99)]
    [ConfigOption()]
    [NotifyParentProperty(true)]
    public virtual int ImageHeight
    {
      get
      {
        // Falls back to 99 when never assigned; the setter stores an int, so the unboxing cast
        // matches what it wrote.
        if (ViewState["ImageHeight"] == null)
          return 99;
        return (int)ViewState["ImageHeight"];
      }
      set
      {
        ViewState["ImageHeight"] = value;
      }
    }

    #endregion

    #region ImageWidth

    [Description(" ")]
    [MetaAttribute]
    [Category("6. ImageField")]
    [DefaultValue(71)]
    [ConfigOption()]
    [NotifyParentProperty(true)]
    public virtual int ImageWidth
    {
      get
      {
        if (ViewState["ImageWidth"] == null)
          return 71;
        return (int)ViewState["ImageWidth"];
      }
      set
      {
        ViewState["ImageWidth"] = value;
      }
    }

    #endregion

    #region DefaultImageUrl

    [Description(" ")]
    [MetaAttribute]
    [Category("6. ImageField")]
    [DefaultValue("")]
    [ConfigOption()]
    [NotifyParentProperty(true)]
    public virtual string DefaultImageUrl
    {
      get
      {
        object s = ViewState["DefaultImageUrl"];
        // A null entry, including one left by assigning null, reads back as an empty string.
        return s == null ? "" : (string)s;
      }
      set
      {
        ViewState["DefaultImageUrl"] = value;
      }
    }

    #endregion

    #region Filters

    [Description(" ")]
    [MetaAttribute]
    [Category("6. ImageField")]
    [DefaultValue("all")]
    [ConfigOption()]
    [NotifyParentProperty(true)]
    public virtual string Filters
    {
      get
      {
        object s = ViewState["Filters"];
        // Unset returns "all", the same value registered as the filters option default.
        return s == null ? "all" : (string)s;
      }
      set
      {
        ViewState["Filters"] = value;
      }
    }

    #endregion

    #region TriggerShowType

    [Description(" ")]
    [MetaAttribute]
    [Category("6. ImageField")]
    [DefaultValue(TriggerShowType.Float)]
    [ConfigOption()]
    [NotifyParentProperty(true)]
    public virtual TriggerShowType TriggerShowType
    {
      get
      {
        // Unset returns Float, matching the triggerShowType option default.
        if (ViewState["TriggerShowType"] == null)
          return TriggerShowType.Float;
        return (TriggerShowType)ViewState["TriggerShowType"];
      }
      set
      {
        ViewState["TriggerShowType"] = value;
      }
    }

    #endregion

    #endregion

    #region Events

    #region Listeners
    private ImageFieldListeners listeners;

    /// <summary>
    /// Client-side JavaScript Event Handlers
    /// </summary>
    [Description("Client-side JavaScript Event Handlers")]
    [Category("2. Observable")]
    [NotifyParentProperty(true)]
    [PersistenceMode(PersistenceMode.InnerProperty)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [ViewStateMember]
    [ConfigOption("listeners", JsonMode.Object)]
    [MetaAttribute]
    public ImageFieldListeners Listeners
    {
      get
      {
        // Created on first read, so the getter never returns null; there is no setter, and
        // handlers are added to the returned instance.
        if (this.listeners == null)
        {
          this.listeners = new ImageFieldListeners();
        }

        return this.listeners;
      }
    }
    #endregion
    #region DirectEvents

    private TriggerFieldDirectEvents directEvents;

    /// <summary>
    /// Server-side Ajax Event Handlers
    /// </summary>
    [MetaAttribute]
    [NotifyParentProperty(true)]
    [Description("Server-side Ajax Event Handlers")]
    [Category("2. Observable")]
    [PersistenceMode(PersistenceMode.InnerProperty)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [ViewStateMember]
    [ConfigOption("directEvents", JsonMode.Object)]
    public TriggerFieldDirectEvents DirectEvents
    {
      get
      {
        // Same lazy creation as Listeners, using the direct-event collection type of trigger
        // fields.
        if (this.directEvents == null)
        {
          this.directEvents = new TriggerFieldDirectEvents();
        }

        return this.directEvents;
      }
    }
    #endregion
    #endregion
  }
}
