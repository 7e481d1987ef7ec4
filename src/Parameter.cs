/*
 * Re-exports Ext.Net's Parameter under this namespace with Meta and Description attributes only.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Xml.Serialization;
using Newtonsoft.Json;

using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    [Meta]
    [Description(" ")]
    public class Parameter : Ext.Net.Parameter
    {  
        public Parameter() : base() { }
    }
}
