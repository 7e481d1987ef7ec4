/*
 * Grid column rendered on the client as xtype progresscolumn, carrying number formatting settings
 * and client event listeners. Each setting is held in ViewState with a fallback. ConfigOptions
 * appends these settings, with matching defaults, to the options from ValrelioColumn.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
  public class ProgressColumn : ValrelioColumn
  {

    public override ConfigOptionsCollection ConfigOptions
    {
      get
      {
        var c = base.ConfigOptions;
        // The defaults registered here, 2, true and false, are the same values the getters return
        // when nothing was assigned.
        c.Add("decimalPrecision", new ConfigOption("decimalPrecision", new SerializationOptions("decimalPrecision"), 2, DecimalPrecision));
        c.Add("isPercentage", new ConfigOption("isPercentage", new SerializationOptions("isPercentage"), true, IsPercentage));
        c.Add("multiColor", new ConfigOption("multiColor", new SerializationOptions("multiColor"), false, MultiColor));
        // Reading Listeners here creates an empty ProgressColumnListeners on first use, so this
        // option is never given a null value.
        c.Add("listeners", new ConfigOption("listeners", new SerializationOptions("listeners", JsonMode.Object), null, Listeners));

        return c;
      }
    }
    [DefaultValue("")]
    [ConfigOption("xtype")]
    [Description("")]
    public override string XType
    {
      get { return "progresscolumn"; }
    }


    #region Listeners
    private ProgressColumnListeners listeners;
    /// <summary>
    /// Client-side JavaScript Event Handlers
    /// </summary>
    [Category("2. Observable")]
    [MetaAttribute]
    [ConfigOption("listeners", JsonMode.Object)]
    [PersistenceMode(PersistenceMode.InnerProperty)]
    [ViewStateMemberAttribute]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [NotifyParentProperty(true)]
    [Description("Client-side JavaScript Event Handlers")]
    public ProgressColumnListeners Listeners
    {
      get
      {
        if (this.listeners == null)
        {
          this.listeners = new ProgressColumnListeners();
        }

        return this.listeners;
      }
    }
    #endregion
    #region MultiColor
    [Category("1. ProgressColumn"), MetaAttribute]
    [Description(" ")]
    [PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
    public virtual bool MultiColor
    {
      get
      {
        // Unset reads as false; a stored value is unboxed as bool.
        return ViewState["MultiColor"] == null ? false : (bool)ViewState["MultiColor"];
      }
      set
      {
        ViewState["MultiColor"] = value;
      }
    }
    #endregion
    #region IsPercentage
    [Category("1. ProgressColumn"), PersistenceMode(PersistenceMode.InnerProperty), MetaAttribute]
    [Description(" "), DefaultValue(true)]
    [NotifyParentProperty(true)]
    public virtual bool IsPercentage
    {
      get
      {
        // Unset reads as true, so values are treated as percentages by default.
        return ViewState["IsPercentage"] == null ? true : (bool)ViewState["IsPercentage"];
      }
      set
      {
        ViewState["IsPercentage"] = value;
      }
    }
    #endregion
    #region DecimalPrecision
    [Category("1. ProgressColumn"), PersistenceMode(PersistenceMode.InnerProperty), MetaAttribute]
    [Description(" "), DefaultValue(2)]
    [NotifyParentProperty(true)]
    public virtual int DecimalPrecision
    {
      get
      {
        // Unset reads as 2, the value the decimalPrecision option registers as its default.
        return ViewState["DecimalPrecision"] == null ? 2 : (int)ViewState["DecimalPrecision"];
      }
      set
      {
        ViewState["DecimalPrecision"] = value;
      }
    }
    #endregion
  }
}
