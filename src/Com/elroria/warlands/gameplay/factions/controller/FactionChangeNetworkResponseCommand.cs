/*
 * Applies a successful ChangeFaction server response on the client. It writes the player's new
 * faction and cooldown into the own player data and builds a local entity update that puts the own
 * alliance, or the player if there is no alliance, under the new faction. It then updates the
 * castle's faction, closes the faction selection dialog and shows the advisor welcome for the new
 * faction. Last, FactionChangeResponseSignal tells listeners the change is applied. A response
 * with any status other than OK changes nothing.
 */
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.factions.model;
using com.elroria.warlands.gameplay.factions.signal;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.tutorial;
using com.elroria.warlands.tutorial.vos;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player;
using Gen.Com.Elroria.Warlands.Protocol.Data.Player;
using System.Collections.Generic;

namespace com.elroria.warlands.gameplay.factions.controller
{
    public class FactionChangeNetworkResponseCommand : AGameServerMessageCommand<ResponseChangeFactionNetwork>
    {
        /// <summary>
        /// Advisor text IDs for the welcome after a change; any faction other than Bear or Lion
        /// gets the dragon text.
        /// </summary>
        private const string welcomeLion = "teaching_welcomeFaction_lion";
	    private const string welcomeBear = "teaching_welcomeFaction_bear";
	    private const string welcomeDragon = "teaching_welcomeFaction_dragon";


        [Inject]
        public FactionChangeResponseSignal FactionChangeResponseSignal { private get; set; }

        [Inject]
        public FactionsModel FactionsModel { private get; set; }

        [Inject]
        public GameEntityModel GameEntityModelReader { private get; set; }

        [Inject]
        public CloseDialogSignal CloseDialogSignal { private get; set; }

        [Inject]
        public CastleModel CastleModel { get; set; }

        [Inject]
        public ShowAdvisorSignal ShowAdvisorSignal { private get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                // The player data is read, changed and then assigned back, so the PlayerData
                // setter receives the new values.
                DataIPlayerCommonViewNetwork ownPlayer = GameEntityModel.OwnPlayer.PlayerData;
                ownPlayer.FactionChangeCooldown = MessageObject.FactionChangeCooldown;
                ownPlayer.FactionId = MessageObject.FactionId;
                GameEntityModel.OwnPlayer.PlayerData = ownPlayer;

                FakeEntityUpdate();

                // The castle in the own default area of the current kingdom gets the new faction
                // ID.
                CastleModel.UpdateCastleFaction(GameEntityModel.CurrentKingdomType, GameEntityModelReader.OwnDefaultArea.GameEntityToken.EntityId, MessageObject.FactionId);
                CloseDialogSignal.Dispatch(new ScreenIdentifier("FactionSelectionDialog", "Default"));

                string factionText;
                switch (MessageObject.FactionId)
                {
                    case (int)FactionEnum.Bear:
                        factionText = welcomeBear;
                        break;
                    case (int)FactionEnum.Lion:
                        factionText = welcomeLion;
                        break;
                    default:
                        factionText = welcomeDragon;
                        break;
                }
                // FactionIndex is the faction's position in FactionEnum value order, so the first
                // enum value gives 0. An ID that matches no enum value also gives 0.
                AdvisorVO vo = new AdvisorVO(factionText){FactionIndex = FactionsModel.GetFactionArrayIndex(MessageObject.FactionId)};
                ShowAdvisorSignal.Dispatch(vo);

                // Dispatched last, after the player data, entities, castle and dialog have been
                // updated.
                FactionChangeResponseSignal.Dispatch();
            }


        }

        /// <summary>
        /// Builds a single partial entity update and dispatches it on
        /// UpdateGameEntitiesResponseSignal, the same path server entity updates use. The update
        /// targets the own alliance if one exists and the own player otherwise. It carries empty
        /// buff and inventory lists and the new faction as its parent token. Both branches set the
        /// same fields; only Token differs.
        /// </summary>
        public void FakeEntityUpdate()
        {
            List<DataEntityUpdateClient> dataEntityUpdateClient = new List<DataEntityUpdateClient>();
            DataEntityUpdateClient temp = new DataEntityUpdateClient();

            if (GameEntityModelReader.OwnAlliance == null) {
                temp.Token = GameEntityModelReader.OwnPlayer.GameEntityToken;
                temp.AddedBuffs = new List<DataBuffSynchronisationDataClient>();
                temp.InventoryChanges = new List<DataDoubleInventoryEntryClient>();
                temp.RemovedBuffs = new List<DataBuffSynchronisationDataClient>();
                temp.IsOwnEntity = true;
                // Sent as a partial update, so only the fields given here change the entity.
                temp.IsFullEntityUpdate = false;
                // The parent token pairs the new faction ID with the FACTION entity type.
                temp.ParentToken = new gameEntity.entities.GameEntityToken(MessageObject.FactionId, DataEntityTypeClient.DataEntityTypeType.FACTION);
            } else {
                temp.Token = GameEntityModelReader.OwnAlliance.GameEntityToken;
                temp.AddedBuffs = new List<DataBuffSynchronisationDataClient>();
                temp.InventoryChanges = new List<DataDoubleInventoryEntryClient>();
                temp.RemovedBuffs = new List<DataBuffSynchronisationDataClient>();
                temp.IsOwnEntity = true;
                temp.IsFullEntityUpdate = false;
                temp.ParentToken = new gameEntity.entities.GameEntityToken(MessageObject.FactionId, DataEntityTypeClient.DataEntityTypeType.FACTION);
            }

            dataEntityUpdateClient.Add(temp);

            UpdateGameEntitiesResponseSignal.Dispatch(dataEntityUpdateClient);
        }
    }
}
