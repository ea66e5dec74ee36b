/*
 * Pairs each received packet with the oldest pending request of the same id. It routes the packet
 * by id range to a response signal or, failing that, to the request's callback. The request's
 * message lock is given back in a finally block, so it is released even when a handler throws.
 */
using Core.Net;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;
using com.elroria.warlands.network.lockSystem.signal;
using com.elroria.warlands.network.lohmClient.constants;
using com.elroria.warlands.network.messageHandling.model;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Protocol;
using strange.extensions.command.impl;

namespace com.elroria.warlands.network.messageHandling.controller
{
    /// <summary>
    /// Routes a received packet: to the response command mapped to its id (core ids from 1000,
    /// game ids below 999), with the lock condition of the request it answers; a reply with no
    /// mapped command goes, parsed, to the request's callback. The request's lock is given back
    /// afterwards.
    /// </summary>
    public class LohmClientResponseCommand : Command
    {
        [Inject]
        public BinaryServerCommand Message { private get; set; }

        [Inject]
        public IServerCommandModel ServerCommandModel { private get; set; }

        [Inject]
        public IServerCoreCommandModel ServerCoreCommandModel { private get; set; }

        [Inject]
        public PendingServerRequestsModel PendingServerRequestsModel { private get; set; }

        [Inject]
        public CustomLockSignal CustomLockSignal { private get; set; }

        public override void Execute()
        {
            int commandId = Message.CommandID;
            // A packet the server sends unasked finds no request and gets a non-locking default
            // condition, so response signals always receive a condition.
            LockConditionVO request = PendingServerRequestsModel.Take(commandId);
            LockConditionVO lockCondition = request ?? new LockConditionVO(GameLockBehaviourType.IgnoreLock);
            try
            {
                ReceiveServerMessageSignal signal = GetSignal(commandId);
                if (signal != null)
                {
                    signal.Dispatch(Message, lockCondition);
                }
                else if (lockCondition.Callback != null)
                {
                    // The callback receives null when no Response…Network class matches this
                    // command's name.
                    lockCondition.Invoke(ServerMessageTypes.ParseResponse(commandId, Message.Payload));
                }
                else
                {
                    UnityEngine.Debug.Log("LohmClient: no handler for server command " + commandId);
                }
            }
            finally
            {
                // Checks the taken request, not the default, because only a request sent with Lock
                // took a lock in Send; one release per reply matches the one take per request.
                if (request != null && request.LockBehaviour == GameLockBehaviourType.Lock)
                {
                    CustomLockSignal.Dispatch(ASendServerMessageCommand.MessageLockReason, ASendServerMessageCommand.MessageLockKey(commandId), false);
                }
            }
        }

        private ReceiveServerMessageSignal GetSignal(int commandId)
        {
            if (commandId >= LohmClientConstants.FirstCoreCommand)
            {
                return ServerCoreCommandModel.GetSignal((WLMobileCoreCommand)commandId);
            }
            // Ids from the zone select command up to just below the first core id, including the
            // zone select reply itself, get no signal.
            if (commandId < LohmClientConstants.ZoneSelectCommand)
            {
                return ServerCommandModel.GetSignal((DataMobileCommandType)commandId);
            }
            return null;
        }
    }
}
