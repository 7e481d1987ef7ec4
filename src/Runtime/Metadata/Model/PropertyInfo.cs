// The metadata model of entity properties and their data types.
namespace VALRELIO.Runtime.Metadata.Model
{
    /// <summary>
    /// The kind of a property's data type: a primitive, an enum (NameValueType) or an entity.
    /// </summary>
    public enum BasicDataType
    {
        String,
        Int32,
        Int64,
        Decimal,
        Double,
        Boolean,
        DateTime,
        Guid,
        Binary,
        NameValueType,
        Entity
    }

    /// <summary>
    /// A property's data type: its kind and the full name of the type.
    /// </summary>
    public class DataTypeInfo
    {
        public BasicDataType BasicType { get; internal set; }

        public string FullTypeName { get; internal set; }

        public override string ToString()
        {
            return this.FullTypeName;
        }
    }

    /// <summary>
    /// A property of an entity.
    /// </summary>
    public interface IPropertyInfo
    {
        string Name { get; }

        DataTypeInfo DataType { get; }

        bool IsMultilingual { get; }

        bool IsNullable { get; }
    }
}
