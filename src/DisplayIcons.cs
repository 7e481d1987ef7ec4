using System.ComponentModel;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Icons that an icon combo or icon column shows, written raw as a script array of their configs.
    /// </summary>
    [Description("")]
    public class DisplayIcons : StateManagedCollection<DisplayIcon>
    {
    }
}
