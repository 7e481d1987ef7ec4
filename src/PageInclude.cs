/*
 * Empty abstract base shared by Include, Resource and the library items.
 */
namespace VALRELIO.Runtime.WebControls
{
    public abstract class PageInclude : StateManagedItem
    {

    }
}
