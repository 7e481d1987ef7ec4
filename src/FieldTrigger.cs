/*
 * Re-exports Ext.Net's FieldTrigger under this namespace with no added members.
 */
using System.ComponentModel;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    [Description(" ")]
    [Meta]
    public class FieldTrigger : Ext.Net.FieldTrigger
    {
        public FieldTrigger()
            : base()
        { }
    }
}
