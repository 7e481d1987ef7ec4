/*
 * Subclasses Ext.Net's ArrayReader to mark it with the Meta and Description attributes. It adds no
 * members or behaviour of its own.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Xml.Serialization;
using Newtonsoft.Json;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary> 
    /// ArrayDataReader 将数组数据对象的读出器
    /// </summary> 
    [Meta]
    [Description(" ")]
    public class ArrayReader : Ext.Net.ArrayReader
    {  
        public ArrayReader() : base() { }
    }
}
