/*
 * Names a state-managed collection of DataField items. It relies entirely on the
 * StateManagedCollection base and adds no members.
 */
using System.ComponentModel;

using Ext.Net;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary> 
    /// 加载store的数据存储单元
    /// </summary> 
    [Description("")]
    public class DataFieldCollection : StateManagedCollection<DataField>         
    {
        public DataFieldCollection() { }
    }
}
