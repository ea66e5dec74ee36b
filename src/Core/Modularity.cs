using System;
using System.Collections.Generic;
using Core.Net;
using com.elroria.warlands.network.lohmClient;
using UnityEngine;

namespace Core
{
    /// <summary> Hands out the core services by type and name. Each call gives a new instance,
    /// so a caller owns (and disposes) what it gets; a type without a factory gives null. A socket
    /// service is pumped each frame, as the client's own is, by an object named after it.
    /// </summary>
    public static class Modularity
    {
        private static readonly Dictionary<Type, Func<string, object>> factories = new Dictionary<Type, Func<string, object>>
        {
            { typeof(ISocketService), name => Pumped(new SocketService(), name) },
        };

        private static ISocketService Pumped(ISocketService service, string name)
        {
            new GameObject(name).AddComponent<LohmClientFrameUpdater>().OnFrameUpdate = service.OnFrameUpdate;
            return service;
        }

        public static T GetService<T>(string name) where T : class
        {
            Func<string, object> factory;
            return factories.TryGetValue(typeof(T), out factory) ? factory(name) as T : null;
        }
    }
}
