using System.Collections.Generic;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.signals;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.kingdoms.controller;
using com.elroria.warlands.gameplay.kingdoms.enums;
using com.elroria.warlands.gameplay.kingdoms.view;
using com.elroria.warlands.gameplay.kingdoms.vo;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.treasures;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.gameplay.worldmap.signals;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using com.elroria.warlands.scenes.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.helpers;
using Core.Net;
using GameServerStub;
using Gen.Com.Elroria.Warlands.Base.Data;
using Gen.Com.Elroria.Warlands.Base.Data.Area;
using Gen.Com.Elroria.Warlands.Base.Entity.Api;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using Gen.Com.Elroria.Warlands.Protocol.Data.Player;
using Gen.Com.Elroria.Warlands.Protocol.Request.Movement;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Outpost;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap;
using Gen.Com.Elroria.Warlands.Worldmap.Util;
using Gen.Com.Elroria.Warlands.Xml.Object;
using SilentOrbit.ProtocolBuffers;
using UnityEngine;
using Xunit;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace Tests.World
{
	/// <summary>
	/// The world map's jobs in the started program, against the in-process stand-in; where the
	/// stand-in has no world map yet, the map's state is put into the client's models and the
	/// server's replies are passed to the client's reply handling.
	/// </summary>
	public class WorldMapSceneTests
	{
		/// <summary> A 20 x 20 map of the main kingdom with its middle at (10, 10). </summary>
		static void GiveTheMap(GameSession game)
		{
			game.Get<TerrainDataModel>().Initialize(new WorldMapDefinition
			{
				WorldSize = new IntVector2(20, 20), FileSegmentSize = new IntVector2(10, 10), FileSegmentAmount = new IntVector2(2, 2), WorldMidPoint = new IntVector2(10, 10)
			});
			game.Get<WorldMapObjectModel>().Init(20, 20);
		}

		/// <summary> A reply as the client's socket passes it on in a frame, whose exceptions the engine logs. </summary>
		static void Reply(GameSession game, DataMobileCommandType type, IProtoBuf reply)
		{
			try
			{
				game.Get<LohmClientResponseSignal>().Dispatch(new BinaryServerCommand((int)type, reply.ToBytes()));
			}
			catch (System.Exception e)
			{
				Debug.LogException(e);
			}
		}

		static DataStatusCodeNetwork Ok()
		{
			return new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.OK };
		}

		[Fact]
		public void TheCastleMenusWorldMapButtonAsksForTheFirstView()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				game.Type("tap BottomMenuPanel WorldMap");
				game.RunUntil(() => game.ServerLogged("(WorldMapFirstView)") && game.Logged("WorldMapFirstViewResponseCommand"));

				SceneModel scenes = game.Get<SceneModel>();
				Assert.IsType<WorldMapSceneController>(scenes.Get(SceneEnum.Worldmap));
				Assert.True(game.Logged("closed HUDProductionPanel"));
				// The world-map scene loads once its server data is there (the stand-in has no map yet).
				Assert.True(scenes.IsLoading);
				Assert.Equal(SceneEnum.Location, scenes.ActiveScene);
			}
		}

		[Fact]
		public void TheRingMenusMoveAndOccupySendMovementRequests()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				GiveTheMap(game);
				var hero = new HeroVO(7) { Position = new IntVector2(5, 5), KingdomType = KingdomType.MainKingdom };
				// The outpost comes with the full view of the visible objects.
				Reply(game, DataMobileCommandType.WorldMapVisiblesFullView, new ResponseWorldMapVisiblesFullViewNetwork
				{
					StatusCode = Ok(), Outposts = new List<DataIOutpostFullViewNetwork> { Outpost(9, -5, -2) }
				});
				OutpostVO outpost = game.Get<OutpostModel>().GetWorldObject(KingdomType.MainKingdom, 9);
				Assert.Equal(new IntVector2(5, 8), outpost.Position);
				Assert.Equal(2, outpost.OutpostType.Level);
				var moves = new List<RequestMovementStartNetwork>();
				game.Get<SendServerMessageSignal>().AddListener((type, message, lockCondition) => { if (message is RequestMovementStartNetwork move) moves.Add(move); });

				game.Get<MovementStartNetworkRequestSignal>().Dispatch(hero, new IntVector2(8, 5));
				// The outpost blocks its tile for a plain move, so nothing is sent.
				game.Get<MovementStartNetworkRequestSignal>().Dispatch(hero, outpost.Position);
				game.Get<OccupyOutpostSignal>().Dispatch(hero, outpost);
				game.RunUntil(() => game.Logged("(ResponseMovementStartNetwork)"));

				Assert.Equal(2, moves.Count);
				Assert.Equal(7, moves[0].HeroId);
				Assert.Equal(3, moves[0].Directions.Count);
				Assert.Null(moves[0].Context);
				Assert.Equal(3, moves[1].Directions.Count);
				Assert.Equal(9, moves[1].Context.TargetId);
				Assert.Equal(DataEntityTypeNetwork.DataEntityTypeType.OUTPOST, moves[1].Context.TargetEntityType.Value);
			}
		}

		[Fact]
		public void TheTilePreviewGetsCopiesOfTheObjectsOnTheTile()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				GiveTheMap(game);
				var treasure = new TreasureVO(11) { Position = new IntVector2(3, 3), KingdomType = KingdomType.MainKingdom };
				game.Get<TreasuresModel>().AddWorldObject(treasure);
				game.Get<WorldMapObjectModel>().Update(treasure.Identifier, treasure.Position);
				// As the treasures' view controller answers for the treasure it shows.
				var shown = new GameObject("Treasure 11");
				game.Get<TreasuresGameobjectCallbackSignal>().AddListener((vo, callback) => { if (vo == treasure) callback(shown); });

				List<GameObject> preview = null;
				game.Get<GetGOsInCoordinateSignal>().Dispatch(new IntVector2(3, 3), objects => preview = objects, true);

				var copy = Assert.Single(preview);
				Assert.NotSame(shown, copy);
				Assert.StartsWith("Treasure 11", copy.name);
			}
		}

		[Fact]
		public void VisitingACastleLoadsItsLocationAsTheViewedArea()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				GiveTheMap(game);
				DataEntityTokenNetwork player = Token(50, DataEntityTypeNetwork.DataEntityTypeType.PLAYER);
				DataEntityTokenNetwork area = Token(1050, DataEntityTypeNetwork.DataEntityTypeType.AREA);
				Reply(game, DataMobileCommandType.GetArea, new ResponseGetAreaNetwork
				{
					StatusCode = Ok(),
					EntityUpdates = new List<DataEntityUpdateNetwork>
					{
						new DataEntityUpdateNetwork { EntityToken = player, ParentEntityToken = Token(GameServerStandIn.FactionId, DataEntityTypeNetwork.DataEntityTypeType.FACTION) },
						new DataEntityUpdateNetwork { EntityToken = area, ParentEntityToken = player }
					},
					AreaId = 1050,
					AreaInfo = new DataIAreaBasicInfoViewNetwork
					{
						AreaId = 1050, PlayerId = 50, MapId = (int)KingdomType.MainKingdom, X = 2, Y = -1, FactionId = GameServerStandIn.FactionId, PlayerName = "Neighbour",
						Status = new DataAreaStatusNetwork(), ProtectionType = new DataAttackProtectionTypeNetwork()
					},
					AreaOwnerInfo = new DataISimpleAreaOwnerInfoViewNetwork { PlayerId = 50, Name = "Neighbour" }
				});
				ISceneModelReader scenes = game.Get<ISceneModelReader>();
				game.RunUntil(() => scenes.SceneMode == SceneModeEnum.OtherCastle && !scenes.IsLoading);

				Assert.Equal(1050, game.Get<IGameEntityModelReader>().ActiveArea.GameEntityToken.EntityId);
				CastleModel castles = game.Get<CastleModel>();
				Assert.Equal(1050, castles.CurrentlyVisitingCastleId);
				CastleVO castle = castles.GetWorldObject(KingdomType.MainKingdom, 1050);
				Assert.Equal("Neighbour", castle.OwnerName);
				Assert.Equal(new IntVector2(12, 9), castle.Position);
				game.RunUntil(() => game.Logged("showing VisitTopPanel"));
			}
		}

		[Fact]
		public void StrengthAndTreasureRepliesUpdateTheMapsObjects()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				GiveTheMap(game);
				var castle = new CastleVO(1050) { KingdomType = KingdomType.MainKingdom };
				game.Get<CastleModel>().AddWorldObject(castle);
				var villain = new NpcVO(DataEntityTypeNetwork.DataEntityTypeType.VILLAIN, DataWorldMapObjectTypeNetwork.DataWorldMapObjectTypeType.VILLAIN, 21) { KingdomType = KingdomType.MainKingdom };
				game.Get<VillainModel>().AddWorldObject(villain);
				Reply(game, DataMobileCommandType.OutpostFullView, new ResponseOutpostFullViewNetwork { StatusCode = Ok(), Outpost = Outpost(9, 1, 1) });
				OutpostVO outpost = game.Get<OutpostModel>().GetWorldObject(KingdomType.MainKingdom, 9);
				var updated = new List<object>();
				game.Get<CastleBattleStrengthUpdatedSignal>().AddListener(vo => updated.Add(vo));
				game.Get<NpcBattleStrengthUpdatedSignal>().AddListener(vo => updated.Add(vo));

				Reply(game, DataMobileCommandType.GetBattleStrengthArea, new ResponseGetBattleStrengthAreaNetwork { StatusCode = Ok(), AreaId = 1050, BattleStrengthDefense = 300 });
				Reply(game, DataMobileCommandType.GetBattleStrengthNpc, new ResponseGetBattleStrengthNpcNetwork
				{
					StatusCode = Ok(), NpcId = 21, BattleStrengthDefense = 40, EntityType = new DataEntityTypeNetwork { Value = DataEntityTypeNetwork.DataEntityTypeType.VILLAIN }
				});
				Reply(game, DataMobileCommandType.GetBattleStrengthOutpost, new ResponseGetBattleStrengthOutpostNetwork { StatusCode = Ok(), OutpostId = 9, BattleStrengthDefense = 55 });
				Assert.Equal(300, castle.BattleStrengthDefense);
				Assert.Equal(40, villain.BattleStrengthDefense);
				Assert.Equal(55, outpost.BattleStrengthDefense);
				Assert.Equal(new List<object> { castle, villain }, updated);

				// A treasure put on the map appears in the model and on its tile.
				Reply(game, DataMobileCommandType.WorldMapUpdateTreasure, new ResponseWorldMapUpdateTreasureNetwork
				{
					StatusCode = Ok(), Treasure = new DataITreasureNetwork { EntityId = 12, Position = new DataHexPointNetwork { MapId = 1, X = -4, Y = 2 } }
				});
				TreasureVO treasure = game.Get<ITreasureModelReader>().GetWorldObject(KingdomType.MainKingdom, 12);
				Assert.Equal(new IntVector2(6, 12), treasure.Position);
				Assert.Contains(treasure.Identifier, game.Get<WorldMapObjectModel>().GetObjectsInPosition(treasure.Position));
			}
		}

		[Fact]
		public void TheKingdomChooserOffersTheFilteredKingdomsAndSwitchesToTheChosenOne()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				var switched = new List<KingdomType>();
				game.Get<SwitchToKingdomSignal>().AddListener(switched.Add);
				var id = new ScreenIdentifier("KingdomChooseDialog", "Default");

				game.Get<OpenDialogSignal>().Dispatch(new OpenDialogVO(id, new KingdomChooseWindowPropertiesVO
				{
					KingdomChooseDialogType = KingdomChooseDialogType.AllKingdoms, EntryToIgnore = new List<KingdomType> { KingdomType.Limbo }
				}), DialogPriority.ForceForeground);
				EngineLoop.RunFrames(2);
				Assert.Equal(new[] { "MainKingdom", "IceKingdom", "SwampKingdom" }, KingdomButtons());
				game.Get<CloseDialogSignal>().Dispatch(id);
				EngineLoop.RunFrames(2);

				// The navigator's switch: only the kingdoms where the player has an area (as the
				// player info reply lists them).
				IGameEntityModelReader entities = game.Get<IGameEntityModelReader>();
				entities.OwnPlayer.AreaIds = new List<int> { entities.OwnActiveArea.GameEntityToken.EntityId };
				game.Get<OpenDialogSignal>().Dispatch(new OpenDialogVO(id, new KingdomChooseWindowPropertiesVO
				{
					KingdomChooseDialogType = KingdomChooseDialogType.OnlyUnlocked, EntryToIgnore = new List<KingdomType> { KingdomType.Limbo }
				}), DialogPriority.ForceForeground);
				EngineLoop.RunFrames(2);
				Assert.Equal(new[] { "MainKingdom" }, KingdomButtons());
				game.Type("tap KingdomChooseDialog MainKingdom");

				Assert.Equal(new List<KingdomType> { KingdomType.MainKingdom }, switched);
				Assert.Equal(KingdomType.MainKingdom, game.Get<com.elroria.warlands.gameplay.kingdoms.model.KingdomModel>().SwitchedToKingdomType);
				Assert.Null(game.Get<IDialogModelReader>().CurrentDialog);
			}
		}

		[Fact]
		public void AbandoningTheOutpostRunsThePostponedAction()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				int runs = 0;
				game.Get<OpenDialogSignal>().Dispatch(new OpenDialogVO(new ScreenIdentifier("AbandonOutpostDialog", "Default"), new AbandonOutpostDialogScreenPropertiesVO
				{
					OutpostID = 9, AbandonAction = () => runs++
				}), DialogPriority.ForceForeground);
				EngineLoop.RunFrames(2);

				game.Type("tap AbandonOutpostDialog Abandon");

				Assert.Equal(1, runs);
				Assert.Null(game.Get<IDialogModelReader>().CurrentDialog);
			}
		}

		static DataIOutpostFullViewNetwork Outpost(int id, int x, int y)
		{
			return new DataIOutpostFullViewNetwork
			{
				EntityId = id, Position = new DataHexPointNetwork { MapId = (int)KingdomType.MainKingdom, X = x, Y = y }, Tier = 2, ProductionPropertyId = 101100003
			};
		}

		static DataEntityTokenNetwork Token(int id, DataEntityTypeNetwork.DataEntityTypeType type)
		{
			return new DataEntityTokenNetwork { EntityId = id, EntityType = new DataEntityTypeNetwork { Value = type } };
		}

		static string[] KingdomButtons()
		{
			var names = new List<string>();
			foreach (var button in Object.FindObjectOfType<KingdomChooseDialogView>().GetComponentsInChildren<UnityEngine.UI.Button>())
			{
				names.Add(button.name);
			}
			return names.ToArray();
		}
	}
}
