using System.Collections.Generic;
using System.Reflection;
using Core.Net;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using SilentOrbit.ProtocolBuffers;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.network.controller
{
    /// <summary>
    /// Base of the response commands: parses the reply T from the received packet, applies the
    /// entity updates it carries and runs HandleResponse; a reply that carries a StatusCode other than OK then also goes to
    /// HandleError (the response commands check the status in HandleResponse themselves and keep
    /// their error handling in HandleError). Finally the reply goes to the request's callback.
    /// </summary>
    public abstract class AGameServerMessageCommand<T> : Command where T : class, IProtoBuf, new()
    {
        private static readonly PropertyInfo StatusCodeProperty = typeof(T).GetProperty("StatusCode", typeof(DataStatusCodeNetwork));
        private static readonly PropertyInfo EntityUpdatesProperty = typeof(T).GetProperty("EntityUpdates", typeof(List<DataEntityUpdateNetwork>));

        [Inject]
        public BinaryServerCommand ServerMessage { protected get; set; }

        [Inject]
        public LockConditionVO LockCondition { protected get; set; }

        [Inject]
        public OpenDialogSignal OpenDialogSignal { protected get; set; }

        [Inject]
        public LockSystemModel LockSystemModel { protected get; set; }

        [Inject]
        public GameEntityModel GameEntityModel { protected get; set; }

        [Inject]
        public UpdateGameEntitiesResponseSignal UpdateGameEntitiesResponseSignal { protected get; set; }

        /// <summary>
        /// The parsed reply.
        /// </summary>
        public T MessageObject { get; private set; }

        public override void Execute()
        {
            var message = new T();
            message.ToObject(ServerMessage.Payload);
            MessageObject = message;

            DataStatusCodeNetwork statusCode = StatusCodeProperty != null ? (DataStatusCodeNetwork)StatusCodeProperty.GetValue(message) : null;
            UnityEngine.Debug.Log("Server reply " + ServerMessage.CommandID + " (" + typeof(T).Name + ") -> " + GetType().Name
                + (statusCode != null ? ", status " + statusCode.Value : string.Empty));
            // The entity updates a reply carries are applied first, so HandleResponse sees them.
            var entityUpdates = EntityUpdatesProperty != null ? (List<DataEntityUpdateNetwork>)EntityUpdatesProperty.GetValue(message) : null;
            if (entityUpdates != null && entityUpdates.Count > 0)
            {
                UpdateGameEntitiesResponseSignal.Dispatch(EntityUpdateConverter.Convert(entityUpdates));
            }
            HandleResponse();
            if (statusCode != null && statusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                HandleError(statusCode);
            }
            LockCondition.Invoke(message);
        }

        public abstract void HandleResponse();

        /// <summary>
        /// Called after HandleResponse for a reply whose status is not OK.
        /// </summary>
        protected virtual void HandleError(DataStatusCodeNetwork statusType)
        {
            UnityEngine.Debug.LogWarning(GetType().Name + ": server answered " + statusType.Value);
        }
    }
}
