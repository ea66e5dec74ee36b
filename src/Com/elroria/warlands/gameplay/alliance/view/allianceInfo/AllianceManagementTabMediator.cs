/*
 * Mediator of the alliance management tab. It fills the view only when the shown alliance is the
 * player's own, and turns the view's edit, state, leave and mass-mail events into dialogs or
 * server requests. Renaming goes through a hard-currency confirmation dialog and then CostChecker
 * before anything is sent. Description and state changes are sent at once. Leaving first asks for
 * confirmation, with a different text when a hero is in an outpost.
 */
using System.Collections.Generic;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.network.messageHandling;
using Gen.Com.Elroria.Warlands.Protocol.Request.Alliance;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance;
using com.elroria.warlands.messages.vo;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using com.elroria.warlands.commons.view.dialog.vos;
using Elroria.Core.Localization;
using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.player.controller;
using com.elroria.warlands.gameplay.heroes;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;

namespace com.elroria.warlands.gameplay.alliance.view.allianceInfo
{
    public class AllianceManagementTabMediator : AAllianceTabMediator<AllianceManagementTabView>
    {
        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public CostChecker CostChecker { private get; set; }

        [Inject]
        public HeroModel HeroModel { private get; set; }

        protected override void OnOpenHook()
        {
            View.ChangeAllianceNameEvent += OnChangeAllianceName;
            View.ChangeAllianceDescriptionEvent += OnChangeAllianceDescription;
            View.ToggleAllianceStateEvent += OnChangeAllianceStatus;
            View.LeaveAllianceEvent += OnLeaveAlliance;
            View.WriteMassMailEvent += OnWriteMassMail;
        }

        protected override void OnCloseHook()
        {
            View.ToggleAllianceStateEvent -= OnChangeAllianceStatus;
            View.ChangeAllianceNameEvent -= OnChangeAllianceName;
            View.ChangeAllianceDescriptionEvent -= OnChangeAllianceDescription;
            View.LeaveAllianceEvent -= OnLeaveAlliance;
            View.WriteMassMailEvent -= OnWriteMassMail;
        }

        /// <summary>
        /// Runs on open and after each data update of the shown alliance. For any other alliance
        /// the view is left as it was, with no content or rank setup.
        /// </summary>
        protected override void InitTabHook(AllianceVO allianceVO)
        {
            if (GameEntityModelReader.OwnAlliance != null && allianceVO.AllianceID == GameEntityModelReader.OwnAlliance.GameEntityToken.EntityId)
            {
                View.SetContent(allianceVO);
                View.SetMemberRoleContent(allianceVO, GameEntityModelReader.OwnAlliance.MyRank);
            }
        }

        /// <summary>
        /// Only opens a confirmation dialog; nothing is sent yet. The price shown is the Amount of
        /// the cost of the hard-currency item with this id, and the same cost node is later passed
        /// to CostChecker. No closes the dialog with no action; Yes calls RequestRename with the
        /// typed name.
        /// </summary>
        protected void OnChangeAllianceName(string newName)
        {
            CostXmlNodeVO allianceCost = BalancingXmlModel.GetItemVO<HardCurrencyItemXmlNodeVO>(112100008).Cost;
            SpendHCConfirmationDialogVO confirmationVO = new SpendHCConfirmationDialogVO(Localize.Text("alliance_management_changeAllianceName_title_mobile"), Localize.Text("alliance_management_changeAllianceName_desc_mobile"), allianceCost.Amount, new ConfirmationDialogButtonVO(Localize.Text("general_no_button"), null, true), new ConfirmationDialogButtonVO(Localize.Text("general_yes_button"), () => RequestRename(newName, allianceCost), true));
            OpenDialogVO switchDialogVO = new OpenDialogVO(new ScreenIdentifier("ConfirmationDialog", "changealliancename"), confirmationVO);
            OpenDialogSignal.Dispatch(switchDialogVO, DialogPriority.ForceForeground);
        }

        private void RequestRename(string newName, CostXmlNodeVO costXmlNode)
        {
            // The request is built inside the callback given to CostChecker, so it is sent only if
            // Attempt invokes that callback. The alliance id is read from OwnAlliance at that
            // moment, not when the dialog opened.
            CostChecker.Attempt(costXmlNode, () =>
            {
                RequestChangeAllianceNameNetwork requestMessage = new RequestChangeAllianceNameNetwork
                {
                    AllianceId = GameEntityModelReader.OwnAlliance.GameEntityToken.EntityId,
                    NewName = newName
                };
                SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.ChangeAllianceName, requestMessage, new LockConditionVO(GameLockBehaviourType.Lock));
            }, 1f);
        }

        /// <summary>
        /// Sends the new public description right away, with no cost or confirmation. The request
        /// carries only the text and names no alliance.
        /// </summary>
        protected void OnChangeAllianceDescription(string newname)
        {
            RequestChangeAlliancePublicDescriptionNetwork changeAlliancePublicDescription = new RequestChangeAlliancePublicDescriptionNetwork
            {
                NewPublicDescription = newname
            };
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.ChangeAlliancePublicDescription, changeAlliancePublicDescription, new LockConditionVO(GameLockBehaviourType.Lock));
        }

        protected void OnChangeAllianceStatus()
        {
            // The state request has no fields and names no target state; it only reports that a
            // change was made.
            RequestChangeAllianceStateNetwork requestMessage = new RequestChangeAllianceStateNetwork();
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.ChangeAllianceState, requestMessage, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        /// <summary>
        /// Builds a yes/no confirmation, with No listed first. The leave request goes out only from
        /// the Yes button, via RequestLeave. The body key depends on CheckIfOneOfHeroesIsInOutpost,
        /// and the dialog identifier uses the name of the LeaveAlliance command type.
        /// </summary>
        protected void OnLeaveAlliance()
        {
            bool heroesInOutposts = CheckIfOneOfHeroesIsInOutpost();
            string body = heroesInOutposts ? "outpost_outpostWithdrawal_leaveAlliance_desc" : "alliance_management_leaveAlliance_desc";
            ConfirmationDialogButtonVO yesButtonVO = new ConfirmationDialogButtonVO(Localize.Text("general_yes_button"), RequestLeave, true);
            ConfirmationDialogButtonVO noButtonVO = new ConfirmationDialogButtonVO(Localize.Text("general_no_button"), null, true);
            ConfirmationDialogVO confirmationVO = new ConfirmationDialogVO(Localize.Text("alliance_management_leaveAlliance_title"), Localize.Text(body), new List<ConfirmationDialogButtonVO> { noButtonVO, yesButtonVO });
            ScreenIdentifier linkingScreenIdentifierAlliance = new ScreenIdentifier("ConfirmationDialog", DataMobileCommandNetwork.DataMobileCommandType.LeaveAlliance.ToString());
            OpenDialogVO switchDialogVO = new OpenDialogVO(linkingScreenIdentifierAlliance, confirmationVO);
            OpenDialogSignal.Dispatch(switchDialogVO, DialogPriority.ForceForeground);
        }

        /// <summary>
        /// Returns true at the first own hero whose status is ON_WORLD_MAP_OUTPOST, but only when
        /// the player has an own alliance. With no alliance, or no such hero (including an empty
        /// hero list), it returns false.
        /// </summary>
        private bool CheckIfOneOfHeroesIsInOutpost()
        {
            //Check if Player is in alliance
            if (GameEntityModelReader.OwnAlliance != null)
            {
                //Check for Heroes in alliance outposts
                foreach (HeroVO heroVO in HeroModel.AllOwnHeroes)
                {
                    if (heroVO.Status == DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType.ON_WORLD_MAP_OUTPOST)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Looks up the own alliance's name in AlliancesModel by its id and passes it, with true,
        /// to the mail creation dialog. This depends on OwnAlliance being set.
        /// </summary>
        private void OnWriteMassMail()
        {
            MessageWritePropertiesVO messageWritePropertiesVO = new MessageWritePropertiesVO(AlliancesModel.GetAlliance(GameEntityModelReader.OwnAlliance.GameEntityToken.EntityId).Name, true);
            OpenDialogVO mailCreateScreenVO = new OpenDialogVO(new ScreenIdentifier("MessageCreateDialog", "Default"), messageWritePropertiesVO);
            OpenDialogSignal.Dispatch(mailCreateScreenVO, DialogPriority.ForceForeground);
        }

        private void RequestLeave()
        {
            // Sends an empty leave message with IgnoreLock; this is reached only from the
            // confirmation's Yes button.
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.LeaveAlliance, new RequestLeaveAllianceNetwork(), new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }
    }
}
