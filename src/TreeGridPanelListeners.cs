using System.ComponentModel;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// A tree grid fires the tree panel's client events.
    /// </summary>
    [Description("")]
    public class TreeGridPanelListeners : TreePanelListeners
    {
    }
}
