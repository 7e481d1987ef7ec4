/*
 * Subclasses Ext.Net's RecordField with Meta and Description attributes and no added behaviour.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Xml.Serialization;
using Newtonsoft.Json;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary> 
    /// 定义在Reader里面，定义一个字段的描述对象
    /// </summary> 
    [Meta]
    [Description(" ")]
    public class RecordField : Ext.Net.RecordField
    {  
        public RecordField() : base() { }
    }
}
