// The metadata model of enums and their localized item texts.
namespace VALRELIO.Runtime.Metadata.Model.Enums
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// An enum and its items.
    /// </summary>
    public interface IEnumInfo
    {
        IList<EnumItemInfo> Items { get; }
    }

    /// <summary>
    /// An enum item.
    /// </summary>
    public class EnumItemInfo
    {
        public string Name { get; internal set; }

        public string Value { get; internal set; }

        public LocalizedText Alias { get; internal set; }
    }

    /// <summary>
    /// A text with translations by culture name.
    /// </summary>
    public class LocalizedText
    {
        internal readonly Dictionary<string, string> Texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        internal string InvariantText;

        /// <summary>
        /// The text for the culture or its parents (de-DE, then de), else the invariant text.
        /// </summary>
        public string GetValue(CultureInfo culture)
        {
            for (CultureInfo c = culture; c != null && c.Name.Length > 0; c = c.Parent)
            {
                string text;
                if (this.Texts.TryGetValue(c.Name, out text))
                {
                    return text;
                }
            }

            return this.InvariantText;
        }
    }
}
