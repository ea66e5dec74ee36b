/*
 * Turns a small-view reply, which lists the visible objects by id and type, into one full-view
 * request for the same map. The request carries two parallel lists: entry i of the ids and entry i
 * of the types together name one object.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Worldmap;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// The small view only names the visible objects; their details are asked for with one
    /// full-view request for the current map's objects, answered by
    /// WorldMapVisiblesFullViewNetworkResponseCommand.
    /// </summary>
    public class WorldMapVisibleSmallViewNetworkResponseCommand : AGameServerMessageCommand<ResponseWorldMapVisibleSmallViewNetwork>
    {
        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { get; set; }

        public override void HandleResponse()
        {
            // Failed replies are dropped, and so are replies for a map other than the current one,
            // so a reply that arrives after a map switch sends no request.
            if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK || MessageObject.MapId != GameEntityModel.CurrentMapId)
            {
                return;
            }

            RequestWorldMapVisiblesFullViewNetwork request = new RequestWorldMapVisiblesFullViewNetwork
            {
                WorldMapObjectIds = new List<int>(),
                WorldMapObjectTypes = new List<int>(),
                WorldMapId = MessageObject.MapId
            };
            foreach (DataIWorldMapVisibleNetwork visible in MessageObject.WorldMapObjects)
            {
                request.WorldMapObjectIds.Add(visible.EntityId);
                // Each type is sent as its enum's integer value, added in step with its id to keep
                // both lists aligned.
                request.WorldMapObjectTypes.Add((int)visible.WorldMapObjectType.Value);
            }
            // An empty view sends no request. A non-empty one is sent with IgnoreLock, unlike the
            // locking first-view request.
            if (request.WorldMapObjectIds.Count > 0)
            {
                SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.WorldMapVisiblesFullView, request,
                    new LockConditionVO(GameLockBehaviourType.IgnoreLock));
            }
        }
    }
}
