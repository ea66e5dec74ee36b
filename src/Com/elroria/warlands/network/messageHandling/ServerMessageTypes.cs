using System;
using System.Collections.Generic;
using System.Reflection;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;
using SilentOrbit.ProtocolBuffers;

namespace com.elroria.warlands.network.messageHandling
{
    /// <summary>
    /// Finds the reply message class of a game command by the protocol's naming: the reply to
    /// command X is ResponseXNetwork. Used for replies that no response command is mapped to.
    /// </summary>
    public static class ServerMessageTypes
    {
        private static Dictionary<string, Type> responseTypes;

        /// <summary>
        /// The parsed reply, or null when the command has no reply class.
        /// </summary>
        public static IProtoBuf ParseResponse(int commandId, byte[] payload)
        {
            if (responseTypes == null)
            {
                responseTypes = new Dictionary<string, Type>();
                foreach (Type type in typeof(ServerMessageTypes).Assembly.GetTypes())
                {
                    if (type.Name.StartsWith("Response") && type.Name.EndsWith("Network") && typeof(IProtoBuf).IsAssignableFrom(type)
                        && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
                    {
                        responseTypes[type.Name] = type;
                    }
                }
            }
            Type responseType;
            if (!responseTypes.TryGetValue("Response" + (DataMobileCommandType)commandId + "Network", out responseType))
            {
                return null;
            }
            var message = (IProtoBuf)Activator.CreateInstance(responseType);
            return message.ToObject(payload);
        }
    }
}
