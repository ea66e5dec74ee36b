/*
 * Shows the ranking tab view for the own player 5, who has no alliance, and records every message
 * sent through SendServerMessageSignal. The view is built in code: its private fields are filled
 * by reflection with child objects and components. Each Show is checked by the requests it sent:
 * the players tab first, then the alliance tab after a Hide.
 */
using System.Collections.Generic;
using System.Reflection;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.levelBrackets;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.ranking;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Ranking;
using SilentOrbit.ProtocolBuffers;
using strange.extensions.injector.api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using CommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace Tests.Alliance
{
    /// <summary>
    /// The ranking tab as RankingConfig mediates it, shown for the own player 5 (without an
    /// alliance).
    /// </summary>
    public class RankingTabTests
    {
        private static GameObject Child(GameObject parent, string name)
        {
            // worldPositionStays false keeps the child's local transform as created, under the tab
            // object.
            var child = new GameObject(name);
            child.transform.SetParent(parent.transform, false);
            return child;
        }

        private static void Set(RankingTabView view, string field, object value)
        {
            // Writes a private instance field of RankingTabView by name; a misspelt name makes
            // GetField return null and SetValue throw.
            typeof(RankingTabView).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(view, value);
        }

        /// <summary>
        /// The players tab asks for the own rank and the page from the top, filtered by the chosen
        /// faction; the alliance tab, without an own alliance, shows the join hint and asks only for
        /// the alliance page.
        /// </summary>
        [Fact]
        public void ATabAsksForItsPageAndTheOwnRankOnlyWhereThereIsOne()
        {
            IInjectionBinder binder = AllianceHelpTests.StartWithOwnPlayer();
            try
            {
                var rankings = binder.GetInstance<PlayerRankingModel>();
                // The model's level-bracket caches are given empty dictionaries, so no bracket
                // data is present when the tab is shown.
                rankings.cachedLevelbracketInfo = new Dictionary<int, LevelBracketXmlNodeVO>();
                rankings.cachedPointsEventLevelbracketInfo = new Dictionary<int, LevelBracketXmlNodeVO>();
                var sent = new List<KeyValuePair<CommandType, IProtoBuf>>();
                // Keeps the command type and message of each send; the lock condition is ignored.
                binder.GetInstance<SendServerMessageSignal>().AddListener((type, message, lockCondition) => sent.Add(new KeyValuePair<CommandType, IProtoBuf>(type, message)));

                var tab = new GameObject("RankingTab");
                var view = tab.AddComponent<RankingTabView>();
                foreach (string dropdown in new[] { "factionDropdown", "levelBracketDropdown", "pointsEventTypeDropdown" })
                    Set(view, dropdown, Child(tab, dropdown).AddComponent<Dropdown>());
                var join = Child(tab, "join");
                Set(view, "joinAllianceInfo", join);
                Set(view, "noPointsEventOverlay", Child(tab, "overlay"));
                Set(view, "ownPlayerItem", Child(tab, "own").AddComponent<RankingItemComponent>());
                // The faction filter is chosen before the tab opens; the page request must carry
                // it.
                view.CurrentFilters.Faction = FactionEnum.Bear;
                view.NotifyDialogOpened();
                view.Show();

                // The own-rank request targets the own player 5.
                Assert.Equal(5, ((RequestGetSinglePlayerRankNetwork)Assert.Single(sent, s => s.Key == CommandType.GetSinglePlayerRank).Value).TargetId);
                var page = (RequestGetPlayerRankingNetwork)Assert.Single(sent, s => s.Key == CommandType.GetPlayerRanking).Value;
                // Index 1 is the page from the top; the filter is FACTION with the Bear faction's
                // number as its parameter.
                Assert.Equal(1, page.Index);
                Assert.Equal(DataRankingFilterNetwork.DataRankingFilterType.FACTION, page.Filter.Value);
                Assert.Equal((int)FactionEnum.Bear, page.FilterParam);

                // Emptied so that only the alliance tab's requests are counted.
                sent.Clear();
                view.Hide();
                view.CurrentTabIndex = (int)RankingType.Alliances;
                view.Show();

                // Exactly one request, for the alliance page; there is no own-alliance rank to ask
                // for, and the join hint is shown instead.
                Assert.Equal(CommandType.GetAllianceRanking, Assert.Single(sent).Key);
                Assert.True(join.activeSelf);
            }
            finally
            {
                EngineLoop.Reset();
            }
        }
    }
}
