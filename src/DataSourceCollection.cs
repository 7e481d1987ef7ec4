/*
 * Names a state-managed collection of DataSource items. It relies entirely on the
 * StateManagedCollection base and adds no members.
 */
using System.ComponentModel;

using Ext.Net;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary> 
    /// 数据源集合
    /// </summary> 
    [Description("")]
    public class DataSourceCollection : StateManagedCollection<DataSource>         
    {
        public DataSourceCollection() { }
    }
}
