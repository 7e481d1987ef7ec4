/*
 * Subclasses Ext.Net's HttpWriteProxy. The ExpandableObjectConverter lets a property grid expand
 * it into its sub-properties.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Xml.Serialization;
using Newtonsoft.Json;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary> 
    /// HttpWriteProxy
    /// </summary> 
    [Meta]
    [Description(" ")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class HttpWriteProxy: Ext.Net.HttpWriteProxy
    {  
        public HttpWriteProxy() : base() { }
    }
}
