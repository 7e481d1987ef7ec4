/*
 * Subclasses Ext.Net's FieldSet to provide toolbox markup with an empty Items block, an icon and
 * the FieldSet designer. It has no members of its own.
 */
using System.ComponentModel;

using Ext.Net;
using System.Web.UI;
using System.Drawing;


namespace VALRELIO.Runtime.WebControls
{
    /// <summary> 
    /// FieldSet
    /// </summary> 
    [Meta]
    [Description(" ")]
    [ToolboxData("<{0}:FieldSet runat=\"server\"><Items></Items></{0}:FieldSet>")]
    [ToolboxBitmap(typeof(FieldSet), "Build.Resources.ToolboxIcons.FieldSet.bmp")]
    [Designer(typeof(FieldSetDesigner))]
    [DefaultEvent("Width")]
    public class FieldSet : Ext.Net.FieldSet
    { 
        public FieldSet():base(){ }
    }
}
