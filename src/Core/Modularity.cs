using System;
using System.Collections.Generic;
using Core.Net;

namespace Core
{
    /// <summary> Hands out the core services by type and name. Each call gives a new instance,
    /// so a caller owns (and disposes) what it gets; a type without a factory gives null.
    /// </summary>
    public static class Modularity
    {
        private static readonly Dictionary<Type, Func<string, object>> factories = new Dictionary<Type, Func<string, object>>
        {
            { typeof(ISocketService), name => new SocketService() },
        };

        public static T GetService<T>(string name) where T : class
        {
            Func<string, object> factory;
            return factories.TryGetValue(typeof(T), out factory) ? factory(name) as T : null;
        }
    }
}
