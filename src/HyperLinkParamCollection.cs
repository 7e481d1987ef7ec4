using System.ComponentModel;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Name/value parameters of a link.
    /// </summary>
    [Description("")]
    public class HyperLinkParamCollection : StateManagedCollection<HyperLinkParam>
    {
    }
}
