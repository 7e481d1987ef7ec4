/*
 * Subclasses Ext.Net's CompositeField with toolbox markup, the multi-field icon and an empty
 * designer. Inner markup is parsed into properties rather than child controls. No behaviour is
 * added.
 */
using System.ComponentModel;
using System.Web.UI;
using VALRELIO.Runtime.WebControls;
using Ext.Net;
using System.Drawing;
using Newtonsoft.Json;

namespace VALRELIO.Runtime.WebControls
{
    [Meta]
    [Description(" ")]
    [ToolboxData("<{0}:CompositeField runat=\"server\"></{0}:CompositeField>")]
    [ToolboxBitmap(typeof(CompositeField), "Build.Resources.ToolboxIcons.MultiField.bmp")]
    [Designer(typeof(EmptyDesigner))]
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class CompositeField : Ext.Net.CompositeField
    {
        public CompositeField() : base() { }
    }
}
