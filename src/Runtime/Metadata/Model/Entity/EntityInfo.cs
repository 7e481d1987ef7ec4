// The metadata model of entities.
namespace VALRELIO.Runtime.Metadata.Model.Entity
{
    using System.Collections.Generic;
    using VALRELIO.Runtime.Metadata.Model;

    /// <summary>
    /// An entity: its properties and its key.
    /// </summary>
    public interface IEntityInfo
    {
        EntityKeyInfo EntityKey { get; }

        IList<IPropertyInfo> GetAllProperties();
    }

    /// <summary>
    /// An entity that is stored.
    /// </summary>
    public interface IPersistentEntityInfo : IEntityInfo
    {
    }

    /// <summary>
    /// The key of an entity.
    /// </summary>
    public class EntityKeyInfo
    {
        public string PropertyName { get; internal set; }
    }
}
