/*
 * Ext.Net spinner field republished in this namespace with toolbox and designer attributes only;
 * it adds no options or behavior of its own.
 */
using System.ComponentModel;
using System.Web.UI;
using Ext.Net;
using System.Xml.Serialization;
using System.Drawing;
 using System.Drawing.Design;
  
  namespace VALRELIO.Runtime.WebControls
  {
    [ToolboxBitmap(typeof(TimeField), "Build.Resources.ToolboxIcons.SpinnerField.bmp")]
    [Description(" "), MetaAttribute]
    [ToolboxData("<{0}:SpinnerField runat=\"server\"></{0}:SpinnerField>")]
    [Designer(typeof(EmptyDesigner))]
    public class SpinnerField : Ext.Net.SpinnerField
    {
    }
}
