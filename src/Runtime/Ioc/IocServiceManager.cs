// The service registry, with the dictionary service registered.
namespace VALRELIO.Runtime.Ioc
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Gives the service registry.
    /// </summary>
    public static class IocServiceManager
    {
        private static readonly ServiceRegistry provider = new ServiceRegistry();

        public static ServiceRegistry Provider
        {
            get
            {
                return provider;
            }
        }

        /// <summary>
        /// The registered services by type.
        /// </summary>
        public sealed class ServiceRegistry
        {
            private readonly Dictionary<Type, object> services = new Dictionary<Type, object>
            {
                { typeof(IDictionaryService), new DictionaryService() }
            };

            internal ServiceRegistry()
            {
            }

            /// <summary>
            /// The service registered for T, or null.
            /// </summary>
            public T GetService<T>() where T : class
            {
                object service;
                return this.services.TryGetValue(typeof(T), out service) ? (T)service : null;
            }
        }
    }
}
