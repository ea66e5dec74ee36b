/*
 * Builds and sends a small-view visibility request for one tile. Execute takes the injected
 * position as a tile of the current kingdom and converts it to a server hex point. It copies that
 * point's map id and X/Y into the request and dispatches it through SendServerMessageSignal.
 */
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Worldmap;
using Gen.Com.Elroria.Warlands.Worldmap.Util;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Asks the server for the objects visible around a map position of the current kingdom.
    /// </summary>
    public class WorldMapVisiblesSmallViewNetworkRequestCommand : Command
    {
        [Inject]
        public IntVector2 Position { get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { get; set; }

        [Inject]
        public ITerrainDataModelReader TerrainDataModel { get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { get; set; }

        public override void Execute()
        {
            // The conversion relies on CurrentKingdomType, so a position from another kingdom
            // would be sent under the wrong map.
            DataHexPointNetwork serverPosition = TerrainDataModel.ConvertToServerPosition(new Coordinate(Position, GameEntityModel.CurrentKingdomType));
            RequestWorldMapVisibleSmallViewNetwork request = new RequestWorldMapVisibleSmallViewNetwork
            {
                MapId = serverPosition.MapId,
                PosX = serverPosition.X,
                PosY = serverPosition.Y
            };
            // IgnoreLock is passed as the lock condition for this send.
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.WorldMapVisibleSmallView, request,
                new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }
    }
}
