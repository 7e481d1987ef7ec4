using System.ComponentModel;
using Ext.Net;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// A client rule held by Rules. The client class and xtype follow the rule's type name, e.g.
    /// Valrelio.net.rule.UniqueRule and "uniquerule".
    /// </summary>
    [Description("")]
    [Meta]
    public class Rule : ValrelioComponent
    {
        public override string XType
        {
            get
            {
                return this.GetType().Name.ToLowerInvariant();
            }
        }

        public override string InstanceOf
        {
            get
            {
                return "Valrelio.net.rule." + this.GetType().Name;
            }
        }
    }
}
