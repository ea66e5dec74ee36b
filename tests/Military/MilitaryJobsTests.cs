using System.Collections.Generic;
using com.elroria.warlands.gameplay.attackWarning.signal;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.signals;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.heroXp.view.buyXP;
using com.elroria.warlands.gameplay.hud.view.ProductionPanel;
using com.elroria.warlands.gameplay.lootBubbles.signals;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.view.productionDialog;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.model;
using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.network.lockSystem.signal;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using Core.Net;
using Gen.Com.Elroria.Warlands.Base.Data.Area;
using Gen.Com.Elroria.Warlands.Base.Data.Military.Production;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Upgrade;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using Gen.Com.Elroria.Warlands.Protocol.Data.Military.Upgrade;
using Gen.Com.Elroria.Warlands.Protocol.Data.Player;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle;
using Gen.Com.Elroria.Warlands.Worldmap.Util;
using SilentOrbit.ProtocolBuffers;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using CommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;
using ProductionType = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DataMilitaryProductionTypeType;

namespace Tests.Military
{
	/// <summary>
	/// The military jobs in the started program: the dialogs' signals send their requests to the
	/// stand-in, and the server's answers (given to the client as its connection would) fill the
	/// production model, the HUD production panel, the heroes, the world map objects and the shield.
	/// </summary>
	public class MilitaryJobsTests
	{
		private const KingdomType Kingdom = KingdomType.MainKingdom;
		private const int SoldierId = 104100010;

		/// <summary> Started in the castle, with the player's areas known as a player info gives them. </summary>
		private static GameSession Start(out int areaId)
		{
			GameSession game = GameSession.StartInCastle();
			var entities = game.Get<IGameEntityModelReader>();
			areaId = entities.OwnActiveArea.GameEntityToken.EntityId;
			Answer(game, CommandType.PlayerInfo, new ResponsePlayerInfoNetwork
			{
				StatusCode = Ok(),
				CommonPlayerData = new DataIPlayerCommonViewNetwork { PlayerId = entities.OwnPlayer.GameEntityToken.EntityId },
				UnitPlayerData = new DataIPlayerUnitLevelViewNetwork { SoldierLevels = new List<int>(), ToolLevels = new List<int>() },
				Areas = new List<DataIAreaBasicInfoViewNetwork> { new DataIAreaBasicInfoViewNetwork { AreaId = areaId, MapId = (int)Kingdom } }
			});
			return game;
		}

		/// <summary> A server message reaching the client, as its connection hands it on. </summary>
		private static void Answer(GameSession game, CommandType command, IProtoBuf message)
		{
			game.Get<LohmClientResponseSignal>().Dispatch(new BinaryServerCommand((int)command, message.ToBytes()));
			EngineLoop.RunFrames(2);
		}

		private static DataStatusCodeNetwork Ok()
		{
			return new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.OK };
		}

		private static DataMilitaryProductionTypeNetwork Type(ProductionType type)
		{
			return new DataMilitaryProductionTypeNetwork { Value = type };
		}

		private static ResponseMilitaryProductionUpdateNetwork Queue(int areaId, params int[] processIds)
		{
			var slots = new List<DataIMilitaryProductionSlotNetwork>();
			foreach (int processId in processIds)
			{
				slots.Add(new DataIMilitaryProductionSlotNetwork { AreaId = areaId, ProcessId = processId, XmlId = SoldierId, TotalAmount = 10, TimeLeft = 300, TimeTotal = 600 });
			}
			return new ResponseMilitaryProductionUpdateNetwork { StatusCode = Ok(), AreaId = areaId, MilitaryType = Type(ProductionType.SOLDIER), UpdatedList = slots };
		}

		private static int HudRows()
		{
			var panel = Object.FindObjectOfType<HUDProductionPanelView>();
			return panel.GetComponentsInChildren<HUDProductionPanelItemComponent>().Length;
		}

		private static void ServerGot(GameSession game, CommandType command)
		{
			game.RunUntil(() => game.ServerLogged("request " + (int)command + " (" + command + ")"));
		}

		[Fact]
		public void RecruitingAndUpgradingGoToTheServerAndItsQueuesShowInTheProductionPanel()
		{
			using (GameSession game = Start(out int areaId))
			{
				var production = game.Get<MilitaryProductionModel>();
				var locks = game.Get<LockSystemModel>();
				int rows = HudRows();

				// The recruiting dialog's button: the order goes out under the recruit lock.
				game.Get<RecruitMilitaryItemSignal>().Dispatch(new RecruitUnitVO { UnitId = SoldierId, Amount = 10, KingdomType = Kingdom, MilitaryType = MilitaryType.Soldier, MilitaryProductionType = MilitaryProductionType.Recruiting });
				ServerGot(game, CommandType.MilitaryProductionStart);
				Assert.True(locks.ContainsCustomLock(CustomLockReason.MilitaryRecruit, MilitaryCustomLockConstants.Start));

				// The answer is the area's queue: the running order is tracked and shown as a row.
				Answer(game, CommandType.MilitaryProductionStart, Queue(areaId, 40));
				Assert.False(locks.ContainsCustomLock(CustomLockReason.MilitaryRecruit, MilitaryCustomLockConstants.Start));
				RecruitingSlotVO slot = production.GetSelectedRecruitingSlotVO(Kingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier);
				Assert.Equal(40, slot.ProcessId);
				Assert.Equal(5f, slot.RemainingAmount);
				Assert.Same(game.Get<ProgressTrackingModel>().GetProgress(ProgressTrackingType.RecruitSoldier, Kingdom), slot.ProgressTrackingReader);
				Assert.InRange(slot.ProgressTrackingReader.RemainingSeconds, 290f, 300f);
				Assert.Equal(rows + 1, HudRows());

				// A normal and an instant upgrade; the stand-in refuses both for now.
				game.Get<UpgradeMilitaryItemSignal>().Dispatch(106200000, UpgradeInfoDialogButtonType.Upgrade);
				game.Get<UpgradeMilitaryItemSignal>().Dispatch(106200000, UpgradeInfoDialogButtonType.InstantUpgrade);
				ServerGot(game, CommandType.MilitaryUpgrade);
				ServerGot(game, CommandType.SkipMilitaryUpgrade);
				game.RunUntil(() => game.Logged("-> SkipMilitaryUpgradeNetworkResponseCommand, status ERROR_UNDEFINED"));
				Assert.True(game.Logged("-> MilitaryUpgradeNetworkResponseCommand, status ERROR_UNDEFINED"));
				Assert.Null(production.GetUpgradeItemVO(MilitaryType.Soldier));

				// An accepted upgrade runs in every kingdom's panel until it ends with the new level.
				Answer(game, CommandType.MilitaryUpgrade, new ResponseMilitaryUpgradeNetwork
				{
					StatusCode = Ok(),
					LevelXmlId = 106200000,
					Type = Type(ProductionType.SOLDIER),
					UpgradeSlot = new DataUnitLevelUpgradeNetwork { UnitLevelId = 106200001, FinishTimeDelta = 900 }
				});
				Assert.Equal(106200000, production.GetUpgradeItemVO(MilitaryType.Soldier).CurrentLevelId);
				Assert.NotNull(game.Get<ProgressTrackingModel>().GetProgress(ProgressTrackingType.UpgradeSoldier, KingdomType.Limbo));
				Assert.Equal(rows + 2, HudRows());
				List<int> levels = game.Get<IGameEntityModelReader>().OwnPlayer.SoldierLevels;
				levels.Add(106200000);
				Answer(game, CommandType.SkipMilitaryUpgrade, new ResponseSkipMilitaryUpgradeNetwork { StatusCode = Ok(), Type = Type(ProductionType.SOLDIER), OldXmlLevelId = 106200000, NewXmlLevelId = 106200001 });
				Assert.Null(production.GetUpgradeItemVO(MilitaryType.Soldier));
				Assert.Equal(new List<int> { 106200001 }, levels);
				Assert.Equal(rows + 1, HudRows());

				// The finished order leaves an empty queue and no row.
				Answer(game, CommandType.MilitaryProductionUpdate, Queue(areaId));
				Assert.Empty(production.GetRecruitingSlots(Kingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier));
				Assert.Equal(rows, HudRows());
			}
		}

		[Fact]
		public void TheQueueAndHospitalButtonsSendTheirRequestsForTheSelectedOrder()
		{
			using (GameSession game = Start(out int areaId))
			{
				var production = game.Get<MilitaryProductionModel>();
				var locks = game.Get<LockSystemModel>();
				Answer(game, CommandType.MilitaryProductionSlotsInfo, new ResponseMilitaryProductionSlotsInfoNetwork
				{
					StatusCode = Ok(),
					AreaId = areaId,
					MilitaryProduction = new DataIAreaMilitaryProductionViewNetwork
					{
						AvailableRecruitingSlots = 2,
						AvailableToolProductionSlots = 1,
						AvailableHealingSlots = 1,
						RecruitingSlots = Queue(areaId, 40, 41).UpdatedList,
						ToolProductionSlots = new List<DataIMilitaryProductionSlotNetwork>(),
						HealingSlots = new List<DataIMilitaryProductionSlotNetwork>()
					}
				});
				Assert.Equal(2, production.GetAvailableRecruitingSlotAmount(Kingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier));
				Assert.Equal(1, production.GetAvailableRecruitingSlotAmount(Kingdom, MilitaryProductionType.Healing, MilitaryType.Soldier));

				// A slot with an order is selected; the next answer keeps the selection.
				game.Get<HandleQueuedMilitarySlotClickSignal>().Dispatch(Kingdom, 1, MilitaryProductionType.Recruiting, MilitaryType.Soldier);
				Answer(game, CommandType.MilitaryProductionUpdate, Queue(areaId, 40, 41));
				Assert.Equal(41, production.GetSelectedRecruitingSlotVO(Kingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier).ProcessId);

				game.Get<SkipRecruitingSignal>().Dispatch(Kingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier);
				game.Get<DoubleMilitaryRecruitingItemSignal>().Dispatch(Kingdom, MilitaryType.Soldier, false);
				game.Get<SkipAllRecruitingSignal>().Dispatch(Kingdom, MilitaryProductionType.Healing, MilitaryType.Soldier);
				ServerGot(game, CommandType.MilitaryProductionSkip);
				ServerGot(game, CommandType.MilitaryProductionDoubleSlot);
				ServerGot(game, CommandType.MilitaryProductionSkipAll);
				Assert.True(locks.ContainsCustomLock(CustomLockReason.MilitaryRecruit, MilitaryCustomLockConstants.Double));
				Answer(game, CommandType.MilitaryProductionDoubleSlot, Queue(areaId, 40, 41));
				Assert.False(locks.ContainsCustomLock(CustomLockReason.MilitaryRecruit, MilitaryCustomLockConstants.Double));

				// Dismissed wounded units are answered with the hospital's inventory; the answer,
				// here the stand-in's refusal, gives back the lock that the request took.
				game.Get<CustomLockSignal>().Dispatch(CustomLockReason.MilitaryRecruit, MilitaryCustomLockConstants.Trash, true);
				Answer(game, CommandType.TrashUnits, new ResponseTrashUnitsNetwork { StatusCode = new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.ERROR_UNDEFINED } });
				Assert.False(locks.ContainsCustomLock(CustomLockReason.MilitaryRecruit, MilitaryCustomLockConstants.Trash));

				// A slot past the two the player has asks for one more.
				game.Get<HandleQueuedMilitarySlotClickSignal>().Dispatch(Kingdom, 2, MilitaryProductionType.Recruiting, MilitaryType.Soldier);
				ServerGot(game, CommandType.MilitaryProductionBuySlot);
				Answer(game, CommandType.MilitaryProductionBuySlot, new ResponseMilitaryProductionBuySlotNetwork { StatusCode = Ok(), AreaId = areaId, AvailableSlots = 3, ProductionType = Type(ProductionType.SOLDIER) });
				Assert.Equal(3, production.GetAvailableRecruitingSlotAmount(Kingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier));

				// An order given while a cancel waits for its answer goes out after that answer.
				game.Get<CustomLockSignal>().Dispatch(CustomLockReason.MilitaryRecruit, MilitaryCustomLockConstants.Cancel, true);
				game.Get<RecruitMilitaryItemSignal>().Dispatch(new RecruitUnitVO { UnitId = SoldierId, Amount = 5, KingdomType = Kingdom, MilitaryType = MilitaryType.Soldier, MilitaryProductionType = MilitaryProductionType.Recruiting });
				EngineLoop.RunFrames(5);
				Assert.False(game.ServerLogged("(" + CommandType.MilitaryProductionStart + ")"));
				Answer(game, CommandType.MilitaryProductionCancel, Queue(areaId, 41));
				ServerGot(game, CommandType.MilitaryProductionStart);
				Assert.False(locks.ContainsCustomLock(CustomLockReason.MilitaryRecruit, MilitaryCustomLockConstants.Cancel));
			}
		}

		[Fact]
		public void TheProductionDialogOpensPreselectedForAHeroWhoseBoostersAreBoughtForIt()
		{
			using (GameSession game = Start(out _))
			{
				var production = game.Get<MilitaryProductionModel>();
				// Opened on the hospital, the one list that needs no balancing data yet.
				game.Get<OpenPreselectedMilitaryDialogSignal>().Dispatch(new PreselectedMilitaryDialogVO
				{
					KingdomType = Kingdom,
					MilitaryType = MilitaryType.Soldier,
					MilitaryProductionType = MilitaryProductionType.Healing,
					MilitaryDialogMode = MilitaryDialogMode.BattlePreperation,
					HeroId = 77
				});
				game.RunUntil(() => Object.FindObjectOfType<MilitaryProductionDialogView>() != null);
				Assert.Equal(MilitaryDialogMode.BattlePreperation, production.MilitaryDialogMode);
				Assert.Equal(77, production.GetHeroId(Kingdom));

				// A booster ordered there is bought for the hero.
				game.Get<RecruitMilitaryItemSignal>().Dispatch(new RecruitUnitVO { UnitId = 105100010, Amount = 3, KingdomType = Kingdom, MilitaryType = MilitaryType.Tool, MilitaryProductionType = MilitaryProductionType.Recruiting });
				ServerGot(game, CommandType.PremiumToolHeroPurchase);
			}
		}

		[Fact]
		public void TheBuyXpDialogBuysAnExperiencePackageForItsHero()
		{
			using (GameSession game = Start(out _))
			{
				// As the hero dialog's add-XP button opens it.
				game.Get<OpenDialogSignal>().Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.HeroBuyXPDialog, "HeroDialogCalling"), new HeroBuyXPDialogPropertiesVO { HeroId = 77 }), DialogPriority.ForceForeground);
				HeroBuyXPDialogView view = null;
				game.RunUntil(() => (view = Object.FindObjectOfType<HeroBuyXPDialogView>()) != null);
				Assert.NotNull(view.GetComponent<HeroBuyXPDialogMediator>());

				view.AddPackage(129100000, 1000);
				foreach (Button button in view.GetComponentsInChildren<Button>())
				{
					button.onClick.Invoke();
				}
				ServerGot(game, CommandType.BuyHeroXp);
				game.RunUntil(() => game.Logged("(ResponseBuyHeroXpNetwork) -> EntityUpdatesResponseCommand"));
			}
		}

		[Fact]
		public void HeroBattleLootAndShieldAnswersReachTheirModels()
		{
			using (GameSession game = Start(out int areaId))
			{
				var hero = new HeroVO(77) { KingdomType = Kingdom, Name = "Old", SkinID = 1 };
				game.Get<HeroModel>().AddWorldObject(hero);
				var updated = new List<string>();
				game.Get<UpdateHeroNetworkSignal>().AddListener(h => updated.Add("hero " + h.Name));
				game.Get<HeroUnitsChangedSignal>().AddListener(() => updated.Add("units"));
				game.Get<CastleBattleStrengthUpdatedSignal>().AddListener(c => updated.Add("castle " + c.BattleStrengthDefense));
				game.Get<GenerateLootBubbleSignal>().AddListener(loot => updated.Add("loot"));
				game.Get<AttackProtectionUpdatedSignal>().AddListener(() => updated.Add("shield"));

				Answer(game, CommandType.ChangeHeroName, new ResponseChangeHeroNameNetwork { StatusCode = Ok(), HeroId = 77, NewName = "New" });
				Answer(game, CommandType.ChangeHeroSkin, new ResponseChangeHeroSkinNetwork { StatusCode = Ok(), HeroId = 77, NewSkinItemId = 5 });
				Answer(game, CommandType.ChangeHeroUnits, new ResponseChangeHeroUnitsNetwork { StatusCode = Ok() });
				Assert.Equal(5, hero.SkinID);

				var castle = new CastleVO(areaId + 1) { KingdomType = Kingdom };
				game.Get<CastleModel>().AddWorldObject(castle);
				Answer(game, CommandType.GetBattleStrengthArea, new ResponseGetBattleStrengthAreaNetwork { StatusCode = Ok(), AreaId = castle.ID, BattleStrengthDefense = 1200 });
				Answer(game, CommandType.LootBubbles, new ResponseLootBubblesNetwork
				{
					StatusCode = Ok(),
					Loot = new List<DataIntegerTupleNetwork> { new DataIntegerTupleNetwork { Value1 = 101100002, Value2 = 50 } },
					Position = new DataHexPointNetwork { X = 1, Y = 2, MapId = (int)Kingdom },
					RewardedEntityId = 77
				});

				// A bought shield is answered with the area's new protection.
				Answer(game, CommandType.BuyProtectionTime, new ResponseAttackProtectionNetwork
				{
					StatusCode = Ok(),
					AreaId = areaId,
					Duration = 3600,
					ProtectionType = new DataAttackProtectionTypeNetwork { Value = DataAttackProtectionTypeNetwork.DataAttackProtectionTypeType.SHIELD_PROTECTION }
				});
				AreaEntity area = game.Get<IGameEntityModelReader>().GetArea(areaId);
				Assert.True(area.AttackProtectionTimeStamp > com.elroria.warlands.utils.TimeUtil.RealTimeSinceStartup + 3500);
				Assert.Equal(new[] { "hero New", "units", "castle 1200", "loot", "shield" }, updated);

				// The preview of an attack and a started movement reach the battle commands.
				Answer(game, CommandType.GetPreBattleInfo, new ResponseBattleInfoNetwork { StatusCode = new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.ERROR_UNDEFINED } });
				Answer(game, CommandType.MovementStart, new Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Movement.ResponseMovementStartNetwork { StatusCode = Ok(), HeroId = 77 });
				Assert.True(game.Logged("Server reply " + (int)CommandType.GetPreBattleInfo + " (ResponseBattleInfoNetwork) -> BattleInfoNetworkResponseCommand"));
				Assert.True(game.Logged("Server reply " + (int)CommandType.MovementStart + " (ResponseMovementStartNetwork) -> EntityUpdatesResponseCommand"));
			}
		}
	}
}
