using System;
using System.Collections.Generic;

namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// Hands out one shared instance of each service type, made on first request.
    /// </summary>
    internal static class ServiceLocator
    {
        private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        internal static T Resolve<T>()
        {
            lock (services)
            {
                if (!services.TryGetValue(typeof(T), out object service))
                {
                    service = Activator.CreateInstance(typeof(T), true);
                    services.Add(typeof(T), service);
                }
                return (T)service;
            }
        }
    }
}
