using System.ComponentModel;
using System.Drawing;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    ///  NumberField
    /// </summary>
    [ToolboxBitmap(typeof(NumberField), "Build.Resources.ToolboxIcons.NumberField.bmp")]
    [Description(" ")]
    [Meta]
    public class NumberField : Ext.Net.NumberField
    {
    }
}
