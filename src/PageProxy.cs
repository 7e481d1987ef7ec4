/*
 * Subclasses Ext.Net's PageProxy. The ExpandableObjectConverter lets a property grid expand it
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
    /// PageProxy
    /// </summary> 
    [Meta]
    [Description(" ")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PageProxy : Ext.Net.PageProxy
    {  
        public PageProxy() : base() { }
    }
}
