/*
 * Subclasses Ext.Net's ScriptTagProxy. The ExpandableObjectConverter lets a property grid expand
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
    ///ScriptTagProxy
    /// </summary> 
    [Meta]
    [Description(" ")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ScriptTagProxy : Ext.Net.ScriptTagProxy
    {  
        public ScriptTagProxy() : base() { }
    }
}
