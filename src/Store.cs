/*
 * Subclasses Ext.Net's Store to supply toolbox markup and an icon. It adds no members and inherits
 * all data handling.
 */
using System.ComponentModel;

using Ext.Net;
using Newtonsoft.Json;
using System.Web.UI;
using System.Drawing;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary> 
    /// 是RecordField对象的一个集合
    /// </summary> 
    [Meta]
    [Description(" ")]
    [ToolboxData("<{0}:Store runat=\"server\"></{0}:Store>")]
    [ToolboxBitmap(typeof(Store), "Build.Resources.ToolboxIcons.Store.bmp")]
    public class Store : Ext.Net.Store
    {  
        public Store() : base() { }
    }
}
