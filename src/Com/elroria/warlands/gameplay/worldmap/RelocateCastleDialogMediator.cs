/*
 * Subscribes to the view's confirm while the dialog is open. On confirm it builds a relocation
 * request from the own active area's entity id and the selected tile, converted to a server
 * position in the current kingdom, and sends it under a game lock. Nothing in this mediator closes
 * the dialog.
 */
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Worldmap;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// On confirm asks the server to move the own active area to the selected tile; the reply
    /// (RelocateAreaNetworkResponseCommand) closes the dialog.
    /// </summary>
    public class RelocateCastleDialogMediator : ADialogMediator<RelocateCastleDialogView, RelocateCastleDialogVO>
    {
        [Inject]
        public IGameEntityModelReader GameEntityModel { get; set; }

        [Inject]
        public ITerrainDataModelReader TerrainDataModel { get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { get; set; }

        protected override void OnOpen()
        {
            // Because the handler is added on open and removed on close, confirm only sends while
            // the dialog is open, and reopening does not add a second handler.
            View.OnConfirm += OnConfirm;
        }

        protected override void OnClose()
        {
            View.OnConfirm -= OnConfirm;
        }

        /// <summary>
        /// Left empty because the selected tile is read from CurrentProperties only when confirm is
        /// pressed.
        /// </summary>
        protected override void OnDialogPropertiesUpdate()
        {}

        private void OnConfirm()
        {
            // The tile is converted through the terrain data model into the server's position
            // format. The kingdom comes from the entity model, not from the dialog data.
            RequestRelocateAreaNetwork request = new RequestRelocateAreaNetwork
            {
                AreaId = GameEntityModel.OwnActiveArea.GameEntityToken.EntityId,
                NewAreaLocation = TerrainDataModel.ConvertToServerPosition(new Coordinate(CurrentProperties.SelectedPosition, GameEntityModel.CurrentKingdomType))
            };
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.RelocateArea, request,
                new LockConditionVO(GameLockBehaviourType.Lock));
        }
    }
}
