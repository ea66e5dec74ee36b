/*
 * Builds one donation request from the dialog's chosen items. Each item with a positive amount
 * becomes a pair of its key and that amount. The area to donate from is looked up from the item's
 * source kingdom, and its entity id becomes the request's start area. The request is sent with the
 * Lock behaviour.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.alliance.view;
using com.elroria.warlands.gameplay.alliance.view.vo;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.alliance.controller
{
    /// <summary>
    /// Donates the amounts chosen in the donate dialog from the own area of the dialog's source
    /// kingdom to the own alliance. Nothing chosen sends nothing.
    /// </summary>
    public class DonateToAllianceCommand : Command
    {
        [Inject]
        public AllianceDonateDialogModel AllianceDonateDialogModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        public override void Execute()
        {
            var resources = new List<DataIntegerTupleNetwork>();
            AreaEntity sourceArea = null;
            foreach (KeyValuePair<int, ResourceAmountChooseItemVO> item in AllianceDonateDialogModel.ChosenItems)
            {
                if (item.Value.ChosenAmount > 0)
                {
                    resources.Add(new DataIntegerTupleNetwork { Value1 = item.Key, Value2 = item.Value.ChosenAmount });
                    // The start area comes from this item's source kingdom; a later item with a
                    // positive amount overwrites it.
                    sourceArea = GameEntityModelReader.GetAreaForKingdom(item.Value.SourceKingdomType);
                }
            }
            // No positive amount, or no own area found for the kingdom, sends no request. For
            // example, all amounts at zero leave the list empty.
            if (resources.Count == 0 || sourceArea == null)
            {
                return;
            }

            var request = new RequestDonateToAllianceNetwork { StartAreaId = sourceArea.GameEntityToken.EntityId, DonatedResources = resources };
            // The request goes out with the Lock behaviour and no reply callback, unlike the
            // member list load, which uses IgnoreLock.
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.DonateToAlliance, request, new LockConditionVO(GameLockBehaviourType.Lock));
        }
    }
}
