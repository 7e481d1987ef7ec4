/*
 * Subclasses Ext.Net's HttpProxy. The ExpandableObjectConverter lets a property grid expand it
 * into its sub-properties.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Xml.Serialization;
using Newtonsoft.Json;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary> 
    /// HttpProxy
    /// </summary> 
    [Meta]
    [Description(" ")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class HttpProxy : Ext.Net.HttpProxy
    {  
        public HttpProxy() : base() { }
    }
}
