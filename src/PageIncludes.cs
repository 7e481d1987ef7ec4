/*
 * Typed collection of page include items that sets each added item's Parent.
 */
using System.ComponentModel;

namespace VALRELIO.Runtime.WebControls
{
    [Description("")]
    public class PageIncludes : StateManagedCollection<PageInclude>
    {
    }
}
