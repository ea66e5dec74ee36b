/*
 * Connects the faction change dialog to the faction model, the own player's data and the server.
 * When dialog properties arrive, the mediator collects all FactionVOs and sets up the view with
 * the own faction's index. When the view reports a chosen faction, the mediator either asks for
 * confirmation first or sends the ChangeFaction request right away, depending on the dialog type.
 * The click handler is attached in OnOpen and removed in OnClose, so clicks are handled only while
 * the dialog is open.
 */
using Elroria.Core.Localization;
using com.elroria.warlands.gameplay.factions.model;
using com.elroria.warlands.gameplay.factions.vo;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.uiSystem.events;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;

namespace com.elroria.warlands.gameplay.factions.view
{
    public class ChangeFactionDialogMediator : ADialogMediator<ChangeFactionDialogView, BasicDialogScreenPropertiesVO>
    {
        [Inject]
        public FactionsModel FactionsModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        protected override void OnOpen()
        {
            View.OnChangeFactionButtonClicked += FactionChosen;
        }

        protected override void OnClose()
        {
            View.OnChangeFactionButtonClicked -= FactionChosen;
        }

        protected override void OnDialogPropertiesUpdate()
        {
            // Init runs on every properties update; a FullScreen dialog also gets its list's top
            // margin set.
            Init();

            if (View.NavigationbarDialogSetup.DialogType == DialogType.FullScreen)
            {
                View.SetupListSize();
            }
        }

        protected void Init()
        {
            var factions = new System.Collections.Generic.List<FactionVO>();

            // Copies the model's faction VOs in dictionary enumeration order, Savages included;
            // the view leaves Savages out.
            foreach (FactionVO faction in FactionsModel)
            {
                factions.Add(faction);
            }

            FactionVO[] factionlist = factions.ToArray();

            // FullScreen marks the teaching flow. The view then enables the choose button at once
            // and treats no faction as the player's own.
            bool isTeaching = View.NavigationbarDialogSetup.DialogType == DialogType.FullScreen;

            // Turns the own faction entity's ID into its position in FactionEnum value order,
            // which the view highlights.
            View.Setup(FactionsModel.GetFactionArrayIndex(GameEntityModelReader.OwnFaction.GameEntityToken.EntityId), GameEntityModelReader.OwnPlayer, factionlist, isTeaching);

        }

        protected void FactionChosen(FactionEnum chosenFaction)
        {
            // Only the FullScreenNavBar dialog asks for confirmation. There the change happens in
            // the Yes button's event, and Cancel has no event.
            if (View.NavigationbarDialogSetup.DialogType == DialogType.FullScreenNavBar) {
                var confirmationDialogButtonList = new System.Collections.Generic.List<ConfirmationDialogButtonVO> {
                new ConfirmationDialogButtonVO(
                    Localize.Text("general_cancel_button"), null, true),
                new ConfirmationDialogButtonVO(
                    Localize.Text("general_yes_button"),
                    new GenericEvent(() => { ChangeFaction(chosenFaction); }), true)
            };
                ConfirmationDialogVO confirmationDialog = new ConfirmationDialogVO(
                    Localize.Text(View.ConfirmationDialogTitle),
                    Localize.Text(View.ConfirmationDialogDescription), confirmationDialogButtonList);
                OpenDialogVO vo = new OpenDialogVO(new ScreenIdentifier("ConfirmationDialog", "ConfirmChangeFaction"), confirmationDialog);
                OpenDialogSignal.Dispatch(vo, DialogPriority.ForceForeground);
            }
            else {
                ChangeFaction(chosenFaction);
            }
        }

        /// <summary>
        /// Sends the request with a Lock condition. The faction config routes the reply to
        /// FactionChangeNetworkResponseCommand.
        /// </summary>
        private void ChangeFaction(FactionEnum chosenFaction) {
            SendServerMessageSignal.Dispatch(
                DataMobileCommandNetwork.DataMobileCommandType.ChangeFaction,
                new RequestChangeFactionNetwork()
                {
                    FactionId = (int)FactionsModel.GetFaction(chosenFaction).FactionID
                },
                new LockConditionVO(GameLockBehaviourType.Lock));
        }
    }
}
