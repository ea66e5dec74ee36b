/*
 * Opens the reputation dialog only after the server answers a player-info request for the local
 * player. Execute sends the request with Lock behaviour and a callback. When the reply arrives,
 * OpenDialog pushes the dialog to the foreground. An Undefined reputation type opens it with no
 * properties; any other type is passed in ReputationDialogProperties.
 */
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.reputation.enums;
using com.elroria.warlands.gameplay.reputation.vos;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;
using SilentOrbit.ProtocolBuffers;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.reputation.controller
{
    public class OpenReputationDialogCommand : Command
    {
        [Inject]
        public ReputationType ReputationType { get; set; }
        
        [Inject]
        public OpenDialogSignal OpenDialogSignal { get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { get; set; }

        public override void Execute()
        {
            var request = new RequestPlayerInfoNetwork
            {
                PlayerIdToRequest =GameEntityModelReader.OwnPlayer.PlayerData.PlayerId
            };

            // The callback ignores the reply's content; only the reply's arrival opens the dialog.
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.PlayerInfo, request,
                new LockConditionVO(new GenericEvent<IProtoBuf>(OpenDialog), GameLockBehaviourType.Lock));
        }

        private void OpenDialog(IProtoBuf t)
        {
            // Undefined passes null properties, so the dialog receives no reputation type.
            if (ReputationType == ReputationType.Undefined)
            {
                OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ReputationDialog", "Default"), null), DialogPriority.ForceForeground);
            }
            else
            {
                OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ReputationDialog", "Default"), new ReputationDialogProperties(ReputationType)), DialogPriority.ForceForeground);
            }
        }
    }
}
