using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Ext.Net;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
/// <summary>
/// A renderer that passes the extra arguments in ArgValues to its client function.
/// </summary>
[ToolboxItem(false)]
[DefaultProperty("Handler")]
[TypeConverter(typeof(RendererConverter))]
  [Description("")]
public class ColumnRenderer : Renderer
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
      var configOptions = base.ConfigOptions;
      // Raw mode: ArgValues is inserted into the script exactly as written.
      configOptions.Add("argValues", new ConfigOption("argValues", new SerializationOptions((JsonMode.Raw)), "", ArgValues));
      return configOptions;
    }
  }
  /// <summary>
  /// Arg values
  /// </summary>
  [Description("Arg values")]
  [NotifyParentProperty(true)]
  [ConfigOption((Ext.Net.JsonMode.Raw))]
  [DefaultValue("")]
  public virtual string ArgValues
  {
    get { return ViewState["ArgValues"] as string ?? ""; }
    set { ViewState["ArgValues"] = value; }
  }

  /// <summary>
  /// Fn must not be null, because StartsWith is called on it. Take Fn "fmt" and ArgValues "2": the
  /// wrapper calls fmt(2) and uses the result as the renderer if it is a function. Otherwise it
  /// returns fmt(v, metadata, record, rowIndex, colIndex, store, 2). Without Fn the base gives the
  /// Handler, or nothing.
  /// </summary>
  public override string ToConfigString()
  {
    if (Fn.Length == 0)
      return base.ToConfigString();
    string fn = Fn;
    StringBuilder sb = new StringBuilder();
    if (!Fn.StartsWith("'") && !Fn.Trim().EndsWith("'"))
    {
      sb.Append(@"function(v,metadata, record, rowIndex, colIndex, store){");
      if (!string.IsNullOrEmpty(ArgValues))
      {
        sb.Append(string.Format(@" var retVal=null; retVal={0}({1});", Fn, ArgValues));
    sb.Append("if(Ext.isFunction(retVal)){ ");
    sb.Append("return retVal.call(this,v,metadata, record, rowIndex, colIndex, store); }else{");
        sb.Append(string.Format(@" return {0}(v,metadata, record, rowIndex, colIndex, store,{1});", Fn, ArgValues));
        sb.Append("}");
      }
      else
        sb.Append(string.Format(@" return {0}(v,metadata, record, rowIndex, colIndex, store);", Fn));

      sb.Append("}");
      fn = sb.ToString();
      // Cleared so the builder can be reused for the scoped object.
      sb.Clear();
    }

    if (string.IsNullOrEmpty(Scope))
      return fn;

    sb.Append("{");
    sb.Append(string.Format("fn:{0},", fn));
    // Scope is written raw, so it must be a script expression.
    sb.Append(string.Format("scope:{0}", Scope));
    sb.Append("}");
    return sb.ToString();
  }
}
}
