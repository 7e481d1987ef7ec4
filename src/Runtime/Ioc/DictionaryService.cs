// The dictionary service, which gives the dictionaries of the metadata data file.
namespace VALRELIO.Runtime.Ioc
{
    using System.Collections.Generic;
    using VALRELIO.Runtime.Metadata.Engine;

    /// <summary>
    /// Gives dictionaries by id.
    /// </summary>
    public interface IDictionaryService
    {
        IDictionary GetDictionary(string id);
    }

    /// <summary>
    /// A dictionary: a tree of key/value items.
    /// </summary>
    public interface IDictionary
    {
        IList<IDictionaryDataItem> RootDataItems { get; }
    }

    /// <summary>
    /// A dictionary item and its children.
    /// </summary>
    public interface IDictionaryDataItem
    {
        string ItemKey { get; }

        string ItemValue { get; }

        IList<IDictionaryDataItem> ChildDataItems { get; }
    }

    /// <summary>
    /// Reads the dictionaries from the data file on first use.
    /// </summary>
    internal sealed class DictionaryService : IDictionaryService
    {
        /// <summary>
        /// The dictionary with that id, or null.
        /// </summary>
        public IDictionary GetDictionary(string id)
        {
            IDictionary dictionary;
            return id != null && MetadataFile.Current.Dictionaries.TryGetValue(id, out dictionary) ? dictionary : null;
        }
    }
}
