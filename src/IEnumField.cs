namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// A field whose store is filled from the enum named by EnumType when the page's init script
    /// is built.
    /// </summary>
    public interface IEnumField
    {
        string EnumType { get; }

        string ClientInitID { get; }
    }
}
