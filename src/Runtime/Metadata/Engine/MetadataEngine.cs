// The metadata engine, which finds entities and enums by full name.
namespace VALRELIO.Runtime.Metadata.Engine
{
    /// <summary>
    /// Gives the metadata engine.
    /// </summary>
    public static class MetadataEngineFactory
    {
        private static readonly MetadataEngine engine = new MetadataEngine();

        public static MetadataEngine Engine
        {
            get
            {
                return engine;
            }
        }
    }

    /// <summary>
    /// Finds the metadata objects of the data file by full name.
    /// </summary>
    public sealed class MetadataEngine
    {
        internal MetadataEngine()
        {
        }

        /// <summary>
        /// The object of that name, or null when missing or of another type.
        /// </summary>
        public T GetObject<T>(string fullName) where T : class
        {
            return Find(fullName) as T;
        }

        /// <summary>
        /// The object of that name, or null (default) when missing or of another type.
        /// </summary>
        public T TryGetObject<T>(string fullName)
        {
            object value = Find(fullName);
            return value is T ? (T)value : default(T);
        }

        private static object Find(string fullName)
        {
            object value;
            return fullName != null && MetadataFile.Current.Objects.TryGetValue(fullName, out value) ? value : null;
        }
    }
}
