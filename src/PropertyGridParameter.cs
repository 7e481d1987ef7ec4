/*
 * Subclasses Ext.Net's PropertyGridParameter to carry this namespace's attributes, adding no
 * members or behaviour.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Xml.Serialization;
using Newtonsoft.Json;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary> 
    /// PropertyGridParameters是属性方格数据参数对象。是属性方格数据源的可见属性述值的容器
    /// </summary> 
    [Meta]
    [Description(" ")]
    public class PropertyGridParameter : Ext.Net.PropertyGridParameter
    {  
        public PropertyGridParameter() : base() { }
    }
}
