/*
 * Re-exports Ext.Net's CheckboxColumn under this namespace, hidden from the toolbox, with no added
 * members.
 */
using System.ComponentModel;

using Ext.Net;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    [ToolboxItem(false)]
    public class CheckboxColumn : Ext.Net.CheckboxColumn
    {
        public CheckboxColumn() : base() { }
    }
}
