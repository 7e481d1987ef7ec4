/*
 * Re-exports Ext.Net's DomObject under this namespace with a Description attribute and no added
 * members.
 */
using System.ComponentModel;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary> 
    /// DomObject
    /// </summary> 
    [Description("")]
    public class DomObject : Ext.Net.DomObject
    {  
        public DomObject() : base() { }
    }
}
