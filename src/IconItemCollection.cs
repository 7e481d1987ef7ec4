using System.ComponentModel;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Icon items of a tree panel.
    /// </summary>
    [Description("")]
    public class IconItemCollection : StateManagedCollection<IconItem>
    {
    }
}
