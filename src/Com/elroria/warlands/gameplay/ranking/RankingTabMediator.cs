/*
 * Drives the ranking tab. It listens to the view's filter, scroll and pick events and to the
 * ranking response signals, turns the current filters into server requests, and passes responses
 * back to the view. Each tab refresh clears both ranking models, resolves a default level bracket
 * for points events, updates the dropdowns and overlays, and then sends two requests: one for the
 * own player's or alliance's single rank and one for a leaderboard page. The
 * rankOfOwnPlayerUpdated flag is cleared by every request and set by the first response handled,
 * so only the first response after a request fills the own-player row. The filters object on the
 * view is shared and gets its EventId written here before each request.
 */
using System;
using com.elroria.warlands.commons.view.dialog.tabDialog;
using com.elroria.warlands.gameplay.factions.model;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.alliance.model;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.alliance.signals.request;
using com.elroria.warlands.gameplay.specialEvents.pointsEvent;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Ranking;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.gameplay.alliance.view.allianceInfo;
using com.elroria.warlands.network.messageHandling.signal;

namespace com.elroria.warlands.gameplay.ranking
{
    public class RankingTabMediator : ATabMediator<RankingTabView>
    {
        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        [Inject]
        public RankingUpdatedSignal RankingUpdatedSignal { private get; set; }

        [Inject]
        public SingleRankingUpdatedSignal SingleRankingUpdatedSignal { private get; set; }

        [Inject]
        public RankingCleanupSignal RankingCleanupSignal { private get; set; }

        [Inject]
        public AllianceRankingModel AllianceRankingModel { private get; set; }

        [Inject]
        public PlayerRankingModel PlayerRankingModel { private get; set; }

        [Inject]
        public AlliancesModel AlliancesModel { private get; set; }

        [Inject]
        public FactionsModel FactionsModels { private get; set; }

        [Inject]
        public PointsEventModel PointsEventModel { private get; set; }

        [Inject]
        public OpenAllianceInfoDialogSignal OpenAllianceInfoDialogSignal { private get; set; }

        [Inject]
        public OpenPlayerInfoDialogSignal OpenPlayerInfoDialogSignal { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { get; set; }

        /// <summary>
        /// Looked up once per dialog open from the own player's alliance id. It is not refreshed on
        /// later tab switches, and null means no alliance.
        /// </summary>
        private com.elroria.warlands.gameplay.alliance.vo.AllianceVO playerAlliance;
        /// <summary>
        /// Guard for UpdateRankingOfOwnPlayer. It is reset to false by every outgoing request and
        /// set to true by the first response processed afterwards.
        /// </summary>
        private bool rankOfOwnPlayerUpdated = false;

        /// <summary>
        /// Subscriptions made here are undone in OnDialogClose. The level bracket ranges are handed
        /// to the view once, at dialog open.
        /// </summary>
        protected override void OnDialogOpen()
        {
            RankingUpdatedSignal.AddListener(OnRankingArrived);
            SingleRankingUpdatedSignal.AddListener(OnSingleRankingArrived);
            RankingCleanupSignal.AddListener(OnRankingCleanup);
            View.RequestMoreRankings += OnRequestMoreRankings;
            View.ContentUpdateRequested += OnTabSelected;
            View.OpenPlayerInfoDialog += OnPlayerPicked;
            View.OpenAllianceInfoDialog += OnAlliancePicked;

            // Cache
            playerAlliance = AlliancesModel.GetAlliance(GameEntityModelReader.OwnPlayer.PlayerData.AllianceId);
            View.InitLevelBrackets(PlayerRankingModel.GetLevelBracketsMinMaxValues());
            View.InitLevelBracketsPointsEvent(PlayerRankingModel.GetLevelBracketsMinMaxValuesPointsEvent());
        }

        protected override void OnOpen()
        {
            // -1 marks the level bracket as unset, so OnTabSelected derives a default bracket for
            // points-event rankings.
            View.CurrentFilters.LevelBracket = -1;
            OnTabSelected();
        }

        protected override void OnClose()
        {
        }

        protected override void OnDialogClose()
        {
            RankingUpdatedSignal.RemoveListener(OnRankingArrived);
            SingleRankingUpdatedSignal.RemoveListener(OnSingleRankingArrived);
            RankingCleanupSignal.RemoveListener(OnRankingCleanup);
            View.RequestMoreRankings -= OnRequestMoreRankings;
            View.OpenPlayerInfoDialog -= OnPlayerPicked;
            View.OpenAllianceInfoDialog -= OnAlliancePicked;
            View.ContentUpdateRequested -= OnTabSelected;
        }

        private bool IsPlayerInRanking()
        {
            bool b = true;
            return b;
        }

        /// <summary>
        /// A request from the top of the list moves the start index back by 6 entries, and the
        /// result is clamped to at least 1. For example, a top request at index 4 gives -2, which
        /// becomes 1, while a bottom request at index 50 stays 50.
        /// </summary>
        private void OnRequestMoreRankings(int rankingIndex, bool bottom)
        {
            if (!bottom)
            {
                rankingIndex -= 6;
            }
            if (rankingIndex <= 0)
            {
                rankingIndex = 1; // bei 0 cancelte das overflow sehr komisch aus
            }
            RequestRankingLeaderboard(rankingIndex, string.Empty, View.CurrentFilters);
        }

        private void OnTabSelected()
        {
            // Both models are cleared before any request, so entries from the previous tab or
            // filter cannot be shown or picked.
            PlayerRankingModel.ClearRanking();
            AllianceRankingModel.ClearRanking();

            View.UpdateContent();

            //before dropdowns as it can change sliders on the view
            if (View.CurrentFilters.LevelBracket == -1)
            {
                if (View.CurrentFilters.Ranking == RankingType.PointsEvent || View.CurrentFilters.Ranking == RankingType.PointsEventAlliance)
                {
                    // Stays 0 unless a running event of the selected type is found, in which case
                    // the bracket comes from that event's level bracket id.
                    int levelBracket = 0;  
                    PointsEventVO pointsEventVO;
                    if (PointsEventModel.TryGetEventVO(View.CurrentFilters.PointsEventType.ConvertToServerType(View.CurrentFilters.Ranking == RankingType.PointsEventAlliance), out pointsEventVO))
                    {
                        // set default level bracket (depending on points event level bracket)
                        levelBracket = PlayerRankingModel.GetLevelBracketFromPointsEventBracketId(pointsEventVO.LevelBracketXmlId);
                        View.CurrentFilters.LevelBracket = levelBracket;
                        View.SetPointEventDropdowns(View.CurrentFilters);
                        // The computed bracket is written again after SetPointEventDropdowns, so
                        // the filter holds it whatever that call did to the field.
                        View.CurrentFilters.LevelBracket = levelBracket;
                    }
                }
            }

            // The remaining steps run in order: dropdowns, the no-event overlay, the alliance or
            // player row, then the own-rank request and the leaderboard request.
            View.SetDropdownsForType(View.CurrentFilters.Ranking);
            VerifyPointsEventActive(View.CurrentFilters.Ranking);
            CheckAllianceMembership(View.CurrentFilters.Ranking);
            RequestRankingOfOwnPlayer(View.CurrentFilters.Ranking);
            RequestRankingLeaderboard(View.CurrentFilters.StartingPosition, string.Empty, View.CurrentFilters);
        }

        /// <summary>
        /// Only points-event rankings can show the no-event overlay. When the event exists but the
        /// own points are 0, the own-player row is cleared with null.
        /// </summary>
        private void VerifyPointsEventActive(RankingType rankingType)
        {
            if (rankingType != RankingType.PointsEvent && rankingType != RankingType.PointsEventAlliance)
            {
                View.NoPointsEventOverlayVisible = false;
                return;
            }

            if (PointsEventModel.TryGetEventVO(View.CurrentFilters.PointsEventType.ConvertToServerType(View.CurrentFilters.Ranking == RankingType.PointsEventAlliance), out var pointsEventVO))
            {
                if(pointsEventVO.Points == 0)
                {
                    View.SetRankingOfOwnPlayer(null, View.CurrentFilters.Ranking);
                }
                View.NoPointsEventOverlayVisible = false;
            }
            else
            {
                View.NoPointsEventOverlayVisible = true;
            }
        }

        private void CheckAllianceMembership(RankingType rankingType)
        {
            // An alliance-based ranking viewed without an alliance shows the join-alliance hint
            // instead of the own ranking row.
            bool isRankingAllianceSpecific = (rankingType == RankingType.Alliances || rankingType == RankingType.PointsEventAlliance);
            if (isRankingAllianceSpecific && playerAlliance == null)
            {
                View.ShowJoinAllianceInfo();
            }
            else
            {
                View.ShowPlayerRankingItem();
            }
        }

        private void RequestRankingOfOwnPlayer(RankingType rankingType)
        {
            // With no alliance, no single-rank request is sent for alliance rankings, and the flag
            // stays as it was.
            if (rankingType == RankingType.Alliances || rankingType == RankingType.PointsEventAlliance)
            {
                if (playerAlliance == null)
                {
                    return;
                }
                RequestSingleRank(playerAlliance.AllianceID, View.CurrentFilters);
            }
            else
            {
                RequestSingleRank(GameEntityModelReader.OwnPlayer.PlayerData.PlayerId, View.CurrentFilters);
            }
        }

        private void OnRankingArrived(RankingResponseVO response)
        {
            // The response's point type and alliance flag are mapped back to the tab's ranking
            // type. That type, not the current filter, decides how the entries are shown.
            RankingType type = RankingFiltersVOHelper.ConvertEnumToFilters(response.RankingPointType, response.IsAlliance);
            
            // For points events the own rank row comes only from the single rank response, as a
            // leaderboard page starts with another entry.
            if (type != RankingType.PointsEvent && type != RankingType.PointsEventAlliance)
            {
                UpdateRankingOfOwnPlayer(response);
            }
            UpdateEntryList(response.Result, type);
        }

        private void OnSingleRankingArrived(RankingResponseVO response)
        {
            // Single-rank responses only feed the own-player row and never the entry list.
            UpdateRankingOfOwnPlayer(response);
        }

        private void OnRankingCleanup(RankingResponseVO response)
        {
            // A null response clears the whole list. Otherwise only the positions contained in the
            // response are cleared before its entries are re-applied.
            if(response == null)
            {
                View.ClearRankingEntryList();
                return;
            }
            View.ClearRankingEntryList(response.GetIndexesInResponse());
            OnRankingArrived(response);
        }

        private void UpdateRankingOfOwnPlayer(RankingResponseVO response)
        {
            // The type is taken from the response, so the own-player entry matches the ranking the
            // response belongs to.
            RankingType type = RankingFiltersVOHelper.ConvertEnumToFilters(response.RankingPointType, response.IsAlliance);
            if (rankOfOwnPlayerUpdated)
            {
                return;
            }
            rankOfOwnPlayerUpdated = true;
            RankingEntryVO ownEntryVO = null;
            int level = 0;
            // For player honor, alliance and fear rankings, the own entry comes from the models
            // rather than from the response. The level comes from the reputation level XML item,
            // or from the alliance's honor, and is used only for the bracket test below.
            if (PlayerRankingModel.HonorRankingEntry != null && type == RankingType.Players)
            {
                ownEntryVO = PlayerRankingModel.HonorRankingEntry;
                level = BalancingXmlModel.GetItemVO<ReputationLevelItemsXmlNodeVO>(GameEntityModelReader.OwnPlayer.PlayerData.HonorLevelId).Level;
            }
            if (AllianceRankingModel.PlayerAllianceRankingEntry != null && type == RankingType.Alliances && GameEntityModelReader.OwnAlliance != null)
            {
                ownEntryVO = AllianceRankingModel.PlayerAllianceRankingEntry;
                var id = GameEntityModelReader.OwnAlliance.GameEntityToken.EntityId;
                level = AlliancesModel.GetAlliance(id).Honor;
            }
            if (PlayerRankingModel.FearRankingEntry != null && type == RankingType.Fear)
            {
                ownEntryVO = PlayerRankingModel.FearRankingEntry;
                level = BalancingXmlModel.GetItemVO<ReputationLevelItemsXmlNodeVO>(GameEntityModelReader.OwnPlayer.PlayerData.FearLevelId).Level;
            }
            if (type == RankingType.PointsEvent || type == RankingType.PointsEventAlliance)
            {
                // For points events, the first result of the response is taken as the own entry.
                // If the response is empty, the entry stays null.
                if(response.Result.Count > 0)
                {
                    ownEntryVO = response.Result[0];
                }
            }

            if (View.CurrentFilters.Faction != null && ownEntryVO != null)
            {
                // The faction test runs only when a faction filter is set and an own entry exists.
                if (ownEntryVO.Faction != View.CurrentFilters.Faction.GetValueOrDefault())
                {
                    View.SetEmptyRankingOfOwnPlayer(0); // not in required faction
                    return;
                }
            }
            // Brackets -1 and 0 skip the level test. For example, if bracket 2 has the range 10 to
            // 19 in cachedLevelbracketInfo, level 25 produces the empty row with index 1.
            if (View.CurrentFilters.LevelBracket > 0)
            {
                if(level < PlayerRankingModel.cachedLevelbracketInfo[View.CurrentFilters.LevelBracket].MinLevel ||
                   level > PlayerRankingModel.cachedLevelbracketInfo[View.CurrentFilters.LevelBracket].MaxLevel)
                {
                    View.SetEmptyRankingOfOwnPlayer(1); // not in required level bracket
                    return;
                }
            }

            View.SetRankingOfOwnPlayer(ownEntryVO, type);
        }

        private void UpdateEntryList(List<RankingEntryVO> rankingEntries, RankingType type)
        {
            // Dropdowns are set from the response type, and the view's starting position is reset
            // to 0 after each page is applied.
            View.SetDropdownsForType(type);
            View.UpdateEntries(rankingEntries, type);
            View.SetStartingPosition(0);
        }

        private void RequestRankingLeaderboard(int rankingIndex, string entryName, RankingFiltersVO filters)
        {
            // For points-event rankings, the current event id for the selected event type is
            // written into the shared filters object before the request is built.
            DataRankingPointTypeNetwork.DataRankingPointTypeType pointType = RankingFiltersVOHelper.ConvertFiltersToEnum(filters.Ranking);
            if(filters.Ranking == RankingType.PointsEvent || filters.Ranking == RankingType.PointsEventAlliance)
            {
                filters.EventId = PointsEventModel.GetCurrentEventIdByType(filters.PointsEventType.ConvertToServerType(filters.Ranking == RankingType.PointsEventAlliance));
            }

            // IsAlliance on the filters chooses between the alliance and player ranking commands,
            // which carry the same filter fields. Both are sent with IgnoreLock.
            if (filters.IsAlliance)
            {
                RequestGetAllianceRankingNetwork request = new RequestGetAllianceRankingNetwork
                {
                    EventId = filters.EventId,
                    Index = rankingIndex,
                    Filter = new DataRankingFilterNetwork { Value = filters.RankingFilterType },
                    FilterParam = filters.GetFilterParam(PlayerRankingModel, PointsEventModel),
                    PointType = new DataRankingPointTypeNetwork { Value = pointType },
                    TargetName = entryName
                };
                SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.GetAllianceRanking, request, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
            }
            else
            {
                RequestGetPlayerRankingNetwork request = new RequestGetPlayerRankingNetwork
                {
                    EventId = filters.EventId,
                    Index = rankingIndex,
                    Filter = new DataRankingFilterNetwork { Value = filters.RankingFilterType },
                    FilterParam = filters.GetFilterParam(PlayerRankingModel, PointsEventModel),
                    PointType = new DataRankingPointTypeNetwork { Value = pointType },
                    TargetName = entryName,
                    XmlKingdomId = 125100000
                };
                SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.GetPlayerRanking, request, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
            }
            // Clearing the flag lets the next incoming response update the own-player row.
            rankOfOwnPlayerUpdated = false;
        }

        /// <summary>
        /// Requests the rank of a single player or alliance id with the same filters as the
        /// leaderboard, and also clears the own-row flag.
        /// </summary>
        private void RequestSingleRank(int entityId, RankingFiltersVO filters)
        {
            var pointType = RankingFiltersVOHelper.ConvertFiltersToEnum(filters.Ranking);

            if (filters.Ranking == RankingType.PointsEvent || filters.Ranking == RankingType.PointsEventAlliance)
            {
                filters.EventId = PointsEventModel.GetCurrentEventIdByType(filters.PointsEventType.ConvertToServerType(filters.Ranking == RankingType.PointsEventAlliance));
            }

            if (filters.IsAlliance)
            {
                RequestGetSingleAllianceRankNetwork request = new RequestGetSingleAllianceRankNetwork
                {
                    EventId = filters.EventId,
                    TargetId = entityId,
                    Filter = new DataRankingFilterNetwork { Value = filters.RankingFilterType },
                    FilterParam = filters.GetFilterParam(PlayerRankingModel, PointsEventModel),
                    PointType = new DataRankingPointTypeNetwork { Value = pointType },
                };
                SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.GetSingleAllianceRank, request, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
            }
            else
            {
                RequestGetSinglePlayerRankNetwork request = new RequestGetSinglePlayerRankNetwork
                {
                    EventId = filters.EventId,
                    TargetId = entityId,
                    Filter = new DataRankingFilterNetwork { Value = filters.RankingFilterType },
                    FilterParam = filters.GetFilterParam(PlayerRankingModel, PointsEventModel),
                    PointType = new DataRankingPointTypeNetwork { Value = pointType },
                };
                SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.GetSinglePlayerRank, request, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
            }
            rankOfOwnPlayerUpdated = false;
        }

        private void OnAlliancePicked(int allianceRankingPosition)
        {
            RankingEntryVO rankingEntryVO;

            // The position is looked up in the model under the current filtered key. If the model
            // has no entry at that position, nothing opens.
            if (AllianceRankingModel.TryGetRankingByPosition(View.CurrentFilters.GetFilteredEnum(), allianceRankingPosition, out rankingEntryVO))
            {
                OpenAllianceInfoDialogSignal.Dispatch(rankingEntryVO.AllianceId, AllianceTabType.None);
            }
        }

        private void OnPlayerPicked(int playerRankingPosition)
        {
            RankingEntryVO rankingEntryVO;

            // Same lookup as for alliances, but in the player ranking model, and it opens the
            // player info dialog by player id.
            if (PlayerRankingModel.TryGetRankingByPosition(View.CurrentFilters.GetFilteredEnum(), playerRankingPosition, out rankingEntryVO))
            {
                OpenPlayerInfoDialogSignal.Dispatch(rankingEntryVO.PlayerId);
            }
        }
    }
}
