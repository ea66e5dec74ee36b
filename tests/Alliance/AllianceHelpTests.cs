/*
 * Drives alliance help server replies through a freshly started root context and checks what the
 * mapped commands leave in the models and which signals they dispatch. Each test calls
 * StartWithOwnPlayer and feeds a serialized reply through Receive. It then asserts straight away
 * on AllianceHelpModel, the game entity model or counts recorded by listeners. The finally blocks
 * reset EngineLoop, so the process-wide frame loop and context do not carry into the next test.
 * RankingTabTests reuses StartWithOwnPlayer for its own set-up.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.alliance.allianceHelp;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.signal;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.startup;
using com.elroria.warlands.uiSystem;
using Core.Net;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Data.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using Gen.Com.Elroria.Warlands.Protocol.Data.Player;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;
using EntityType = com.elroria.warlands.gameplay.gameEntity.serverData.DataEntityTypeClient.DataEntityTypeType;
using CommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace Tests.Alliance
{
    /// <summary>
    /// The alliance help replies as AllianceConfig maps them in the started root context: the own
    /// player 5 (in alliance 70) with its area 11 in the ice kingdom.
    /// </summary>
    public class AllianceHelpTests
    {
        /// <summary>
        /// The OK status put into every accepted reply; the refused update builds its own
        /// ERROR_ACCESS_DENIED status instead.
        /// </summary>
        private static DataStatusCodeNetwork Ok = new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.OK };

        /// <summary>
        /// Starts the program and makes player 5 the own player, a member of alliance 70 that owns
        /// area 11 in the ice kingdom, then returns the context's injection binder for the test to
        /// resolve models and signals from.
        /// </summary>
        internal static IInjectionBinder StartWithOwnPlayer()
        {
            // Clears the frame loop before the context view is made, so nothing from an earlier
            // run takes part in this start.
            EngineLoop.Reset();
            var view = new GameObject("GameStrangeContextView").AddComponent<GameStrangeContextView>();
            // Two frames run before view.context is read; the bindings used below come from the
            // context's start-up.
            EngineLoop.RunFrames(2);
            IInjectionBinder binder = ((SingleContextSignalCommandMediationContext)view.context).InjectionBinder;
            var player = new GameEntityToken(5, EntityType.PLAYER);
            // One update creates two own entities: player 5 under alliance 70, and area 11 under
            // player 5.
            binder.GetInstance<UpdateGameEntitiesResponseSignal>().Dispatch(new List<DataEntityUpdateClient>
            {
                OwnUpdate(player, new GameEntityToken(70, EntityType.ALLIANCE)), OwnUpdate(new GameEntityToken(11, EntityType.AREA), player)
            });
            GameEntityModel model = binder.GetInstance<GameEntityModel>();
            // The update carries no player data or map, so both are set afterwards. PlayerId 5 is
            // what a reply's MemberId is matched against; for example, Help(1, 5) becomes IsMine.
            // MapId gives the kingdom that the own help and the construction's progress entry
            // report.
            model.OwnPlayer.PlayerData = new DataIPlayerCommonViewNetwork { PlayerId = 5 };
            model.GetArea(11).MapId = (int)KingdomType.IceKingdom;
            return binder;
        }

        private static DataEntityUpdateClient OwnUpdate(GameEntityToken token, GameEntityToken parent)
        {
            // Builds an own-entity update with empty buff and inventory change lists rather than
            // null ones.
            return new DataEntityUpdateClient
            {
                Token = token, ParentToken = parent, IsOwnEntity = true,
                AddedBuffs = new List<DataBuffSynchronisationDataClient>(),
                RemovedBuffs = new List<DataBuffSynchronisationDataClient>(),
                InventoryChanges = new List<DataDoubleInventoryEntryClient>()
            };
        }

        /// <summary>
        /// The command type's number and the serialized body go into a BinaryServerCommand
        /// dispatched on LohmClientResponseSignal. The asserts right after each call rely on the
        /// reply being handled within that dispatch.
        /// </summary>
        private static void Receive(IInjectionBinder binder, CommandType type, byte[] reply)
        {
            binder.GetInstance<LohmClientResponseSignal>().Dispatch(new BinaryServerCommand((int)type, reply));
        }

        /// <summary>
        /// A help view in alliance 70 for area 11 and item 1001 with room for 3 helpers; the
        /// trailing numbers are the helping members. For example, Help(7, 9, 1, 2, 3) already has
        /// three helpers and so is full.
        /// </summary>
        private static DataAllianceHelpViewNetwork Help(int helpId, int memberId, params int[] helpers)
        {
            return new DataAllianceHelpViewNetwork { HelpId = helpId, MemberId = memberId, AllianceId = 70, AreaId = 11, XmlId = 1001, MaxCapacity = 3, HelpingMembers = new List<int>(helpers) };
        }

        [Fact]
        public void AnAcceptedHelpTakesTheNewHelpersAndStopsTheOwnPlayerHelpingTwice()
        {
            // The reply below lists the own player 5 as a helper of help 4, so the stored help
            // must stop offering help and leave nothing pending.
            IInjectionBinder binder = StartWithOwnPlayer();
            try
            {
                var model = binder.GetInstance<AllianceHelpModel>();
                model.AddAllianceHelp(new AllianceHelpVO { HelpId = 4, MemberId = 8, HelpingMembers = new List<int>(), HelpAllowed = true });
                AllianceHelpVO announced = null;
                // Assert.Same below shows that the announced VO is the one already stored under
                // help id 4, not a copy.
                binder.GetInstance<AllianceHelpAcceptedSignal>().AddListener(vo => announced = vo);

                Receive(binder, CommandType.AcceptAllianceHelp, new ResponseAcceptAllianceHelpNetwork { StatusCode = Ok, AllianceHelpView = Help(4, 8, 9, 5) }.ToBytes());

                Assert.Same(model.GetAllianceHelpByHelpId(4), announced);
                Assert.Equal(new List<int> { 9, 5 }, announced.HelpingMembers);
                Assert.False(announced.HelpAllowed);
                Assert.Equal(0, model.AmountOfPendingAllianceHelps());
            }
            finally
            {
                EngineLoop.Reset();
            }
        }

        /// <summary>
        /// Only the own request gets its area's kingdom and a toast; both go into the model.
        /// </summary>
        [Fact]
        public void AnAskedHelpIsStoredAndOnlyTheOwnOneIsToasted()
        {
            IInjectionBinder binder = StartWithOwnPlayer();
            try
            {
                var model = binder.GetInstance<AllianceHelpModel>();
                int toasts = 0, asked = 0;
                binder.GetInstance<ShowToastSignal>().AddListener(_ => toasts++);
                binder.GetInstance<AllianceHelpAskResponseSignal>().AddListener(() => asked++);

                // Help 1 is asked by member 5, the own player; help 2 is asked by member 8 and
                // already helped by 5.
                Receive(binder, CommandType.AskForAllianceHelp, new ResponseAskForAllianceHelpNetwork { StatusCode = Ok, AllianceHelp = Help(1, 5) }.ToBytes());
                Receive(binder, CommandType.AskForAllianceHelp, new ResponseAskForAllianceHelpNetwork { StatusCode = Ok, AllianceHelp = Help(2, 8, 5) }.ToBytes());

                // Both replies are announced, but only the own request raises a toast.
                Assert.Equal(2, asked);
                Assert.Equal(1, toasts);
                AllianceHelpVO own = model.GetAllianceHelpByHelpId(1);
                Assert.True(own.IsMine);
                Assert.Equal(KingdomType.IceKingdom, own.KingdomType);
                AllianceHelpVO other = model.GetAllianceHelpByHelpId(2);
                // A request of another member gets no area kingdom and stays at Limbo. Because the
                // own player 5 is already among its helpers, help is not allowed.
                Assert.Equal(KingdomType.Limbo, other.KingdomType);
                Assert.False(other.HelpAllowed);
            }
            finally
            {
                EngineLoop.Reset();
            }
        }

        /// <summary>
        /// A full update replaces the list; a refused one keeps it and announces nothing.
        /// </summary>
        [Fact]
        public void AFullUpdateReplacesTheHelpsUnlessRefused()
        {
            IInjectionBinder binder = StartWithOwnPlayer();
            try
            {
                var model = binder.GetInstance<AllianceHelpModel>();
                // Seeded entry that a replacing update must drop and a refused one must keep.
                model.AddAllianceHelp(new AllianceHelpVO { HelpId = 4, HelpingMembers = new List<int>() });
                int updates = 0;
                binder.GetInstance<AllianceHelpFullUpdateSignal>().AddListener(() => updates++);

                // Refused reply that still carries a help list; the list must not be taken over.
                var refused = new ResponseUpdateAllianceHelpsNetwork { StatusCode = new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.ERROR_ACCESS_DENIED }, AllianceHelps = new List<DataAllianceHelpViewNetwork> { Help(6, 8) } };
                Receive(binder, CommandType.UpdateAllianceHelps, refused.ToBytes());
                Assert.Equal(0, updates);
                Assert.NotNull(model.GetAllianceHelpByHelpId(4));

                // Help 6 of member 8 has no helpers. Help 7 of member 9 has three helpers, which
                // meets MaxCapacity 3.
                var reply = new ResponseUpdateAllianceHelpsNetwork { StatusCode = Ok, AllianceHelps = new List<DataAllianceHelpViewNetwork> { Help(6, 8), Help(7, 9, 1, 2, 3) } };
                Receive(binder, CommandType.UpdateAllianceHelps, reply.ToBytes());

                // The accepted reply is announced once, and the seeded help 4 is gone because the
                // list was replaced.
                Assert.Equal(1, updates);
                Assert.Null(model.GetAllianceHelpByHelpId(4));
                // The full request of another member is not offered any more.
                AllianceHelpVO offered = Assert.Single(model.GetAllianceHelpsList());
                Assert.Equal(6, offered.HelpId);
                Assert.True(offered.HelpAllowed);
            }
            finally
            {
                EngineLoop.Reset();
            }
        }
            /// <summary>
        /// A building under construction that an alliance help sped up replaces the area's one, its
        /// progress entry is restarted and the change is announced; an item id that the balancing
        /// data does not know changes nothing.
        /// </summary>
        [Fact]
        public void AConstructionUpdateReplacesTheBuildingOfItsArea()
        {
            // The construction reply is matched against balancing data, so the test supplies its
            // own.
            IInjectionBinder binder = StartWithOwnPlayer();
            try
            {
                // The balancing data knows only building 1001, a 2 by 2 farm; xml id 999 is
                // unknown to it. The old BalancingXmlModel binding is removed before the new value
                // is bound.
                var items = ScriptableObject.CreateInstance<ItemsXmlVO>();
                items.Buildings.Add(new BuildingItemXmlNodeVo { Id = 1001, Name = "farm", Group = "Production", Width = 2, Height = 2 });
                binder.Unbind<BalancingXmlModel>();
                binder.Bind<BalancingXmlModel>().ToValue(new BalancingXmlModel(items));
                var changed = new List<BuildingToken>();
                var progress = new List<string>();
                binder.GetInstance<BuildingChangedSignal>().AddListener(changed.Add);
                binder.GetInstance<UpdateProgressEntrySignal>().AddListener((seconds, type, kingdom) => progress.Add(seconds + " " + type + " " + kingdom));

                // The unknown id is sent first; the single entries asserted afterwards show that
                // it added no building change and no progress entry.
                foreach (int xmlId in new[] { 999, 1001 })
                {
                    // Building 3 at 4/6 with 30 seconds left in an upgrade, sent for area 11.
                    var building = new DataIBuildingViewNetwork { Id = 3, XmlId = xmlId, X = 4, Y = 6, ConstructionCompletionInSec = 30, BuildingState = new DataConstructionStatusNetwork { Value = DataConstructionStatusNetwork.DataConstructionStatusType.UPGRADE_IN_PROGRESS } };
                    Receive(binder, CommandType.UpdateAreaConstruction, new ResponseUpdateAreaConstructionNetwork { StatusCode = Ok, AreaId = 11, ConstructionBuilding = building }.ToBytes());
                }

                BuildingVO stored = binder.GetInstance<GameEntityModel>().GetArea(11).GetConstruction(ConstructionType.Building, 3);
                Assert.Equal(BuildingStatus.UpgradeInProgress, stored.BuildingStatus);
                Assert.Equal(stored.Token, Assert.Single(changed));
                // The progress entry is recorded as seconds, type and kingdom: 30, Building, and
                // the ice kingdom set on area 11 by StartWithOwnPlayer.
                Assert.Equal("30 " + ProgressTrackingType.Building + " " + KingdomType.IceKingdom, Assert.Single(progress));
            }
            finally
            {
                EngineLoop.Reset();
            }
        }
    }
}
