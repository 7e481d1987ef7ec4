/*
 * Subclasses Ext.Net's JsonReader with no added members. Its converter makes it expandable in a
 * property grid.
 */
using System.ComponentModel;
using System.Web.UI; 
using System.Xml.Serialization;
using Newtonsoft.Json;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary> 
    /// JsonReader 是数据的出口，从服务器返回数据给组件。
    /// </summary> 
    [Meta]
    [Description(" ")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class JsonReader : Ext.Net.JsonReader
    {  
        public JsonReader() : base() { }
    }
}
