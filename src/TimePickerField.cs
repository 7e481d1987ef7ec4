/*
 * Field rendered on the client as Ext.ux.form.TimePickerField with xtype timepickerfield. It uses
 * the base options unchanged and adds one stylesheet to its resources.
 */
using System.ComponentModel;
using System.Collections.Generic;
using Ext.Net;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    public class TimePickerField : Field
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
        return base.ConfigOptions;
      }
    }

    [Description("")]
    [Category("0. About")]
    public override string InstanceOf
    {
        get
        {
            return "Ext.ux.form.TimePickerField";
        }
    }

    public override string XType
    {
        get
        {
            return "timepickerfield";
        }
    }

    protected override List<ResourceItem> Resources
    {
      get
      {
        List<ResourceItem> resources = base.Resources;
        // Reserves room for one extra item, then appends the spinner stylesheet to whatever the
        // base resources list holds. The stylesheet is named by its embedded resource and its
        // path.
        resources.Capacity += 1;

        ClientStyleItem clientStyle = new ClientStyleItem(typeof(SpinnerField), "Ext.Net.Build.Ext.Net.ux.extensions.spinner.css.spinner-embedded.css", "/ux/extensions/spinner/css/spinner.css");
        resources.Add(clientStyle);
        return resources;
      }
    }
  }
}
