namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// A field whose data is filled from the dictionary named by DictID when the page's init
    /// script is built.
    /// </summary>
    public interface IDictField
    {
        string DictID { get; }

        string ClientInitID { get; }
    }
}
