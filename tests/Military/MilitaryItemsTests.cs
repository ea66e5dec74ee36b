/*
 * Builds a small balancing data set of soldiers, soldier levels, wounded soldiers, barracks and
 * regiment matchups. It binds that data with the game entity model, MilitaryConfig's bindings and
 * its commands. It then creates an own player of the Lion faction with one area in the main
 * kingdom holding level 2 barracks. Each test dispatches a military signal or calls a factory,
 * then checks the item VOs, cost rows and dialog data that come out. xUnit creates a new instance
 * for every test, so each test starts from this same state with its own binder.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.rockpaperscissors;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldierlevels;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldiers;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.entities.factories;
using com.elroria.warlands.gameplay.gameEntity.entities.vos;
using com.elroria.warlands.gameplay.gameEntity.items;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.military.config;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.tools.factories;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.network.lockSystem.signal;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Protocol.Request.Militaryproduction;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using Xunit;
using EntityType = com.elroria.warlands.gameplay.gameEntity.serverData.DataEntityTypeClient.DataEntityTypeType;

namespace Tests.Military
{
    /// <summary>
    /// The military dialogs' unit items, built by the commands and factories MilitaryConfig binds
    /// from the balancing data and the own player's kingdom area.
    /// </summary>
    public class MilitaryItemsTests
    {
        /// <summary>
        /// Spearman has two levels, Hidden has one level but is kept out of the military menu, and
        /// Archer's only level is not owned by the player at the start.
        /// </summary>
        private const int Spearman = 1001, SpearmanL1 = 2001, SpearmanL2 = 2002, Hidden = 1002, HiddenL1 = 2003;
        private const int WoundedSpearman = 3001, WoundedArcher = 3002, Archer = 1003;
        private const int ArcherL1 = 2004;
        /// <summary>
        /// Three barracks at levels 1 to 3, each linked to the one below through its downgrade ID.
        /// </summary>
        private const int Barracks1 = 4001, Barracks2 = 4002, Barracks3 = 4003;
        private readonly InjectionBinder binder = new InjectionBinder();
        /// <summary>
        /// The own area, set up in the constructor; Hold writes into its inventory.
        /// </summary>
        private readonly AreaEntity area;

        /// <summary>
        /// A cost row as the balancing data gives it: the kind of cost, the property paid and the
        /// amount.
        /// </summary>
        private static CostXmlNodeVO Cost(string type, int property, int amount)
        {
            return new CostXmlNodeVO { CostType = type, PropertyID = property, Amount = amount };
        }

        /// <summary>
        /// The buff's value equals the building's level, so the level 2 barracks built below carry
        /// a value of 2.
        /// </summary>
        private static BuildingItemXmlNodeVo Building(int id, int level, int downgrade)
        {
            var building = new BuildingItemXmlNodeVo { Id = id, Name = "barracks", Level = level, DowngradeBuildingId = downgrade, Group = "Military" };
            // The barracks grant the recruitment slots.
            building.Buffs.Add(new BuffXmlNodeVO { PropertyID = 101100027, Value = level });
            return building;
        }

        /// <summary>
        /// Puts an amount of an item into the area's inventory; the tests use it for units, wounded
        /// units and resources alike.
        /// </summary>
        private void Hold(int itemId, int amount)
        {
            area.Inventory.AddItem(new InventoryItem(itemId, amount));
        }

        public MilitaryItemsTests()
        {
            // CreateInstance requires a ScriptableObject type, and it is the way Unity creates
            // instances of one.
            var items = UnityEngine.ScriptableObject.CreateInstance<ItemsXmlVO>();
            // Spearman needs barracks level 2, which is exactly the level the area builds. It
            // costs 40 of one property to recruit.
            items.Soldiers.Add(new SoldierItemXmlNodeVo { Id = Spearman, Name = "spearman", Tier = 1, RegimentTypeID = 115100000, RegimentTypeName = "infantry", RequiredBarracksLevel = 2 });
            items.Soldiers[0].costs.Add(Cost("recruiting", 101100001, 40));
            // Hidden has a level that the player owns, so only its HideInMilitaryMenu flag keeps
            // it out of the lists.
            items.Soldiers.Add(new SoldierItemXmlNodeVo { Id = Hidden, Name = "hidden", HideInMilitaryMenu = true });
            items.Soldiers.Add(new SoldierItemXmlNodeVo { Id = Archer, Name = "archer", RegimentTypeID = 115100002, RegimentTypeName = "range" });
            // SpearmanL1 upgrades into SpearmanL2 with an UpgradeDuration of 60. The upgrade
            // dialog must still report the next level's 90.
            var level1 = new SoldierLevelItemXmlNodeVo { Id = SpearmanL1, SoldierID = Spearman, Level = 1, UpgradeSoldierLevelID = SpearmanL2, UpgradeDuration = 60 };
            level1.buffs.Add(new BuffXmlNodeVO { PropertyID = 101100005, Value = 12, ValueType = "normal" });
            level1.costs.Add(Cost("upgrading", 101100003, 500));
            items.Soldierlevels.Add(level1);
            // SpearmanL2 has no upgrade link, so it is the last level. It needs Barracks3, which
            // the area does not have.
            items.Soldierlevels.Add(new SoldierLevelItemXmlNodeVo { Id = SpearmanL2, SoldierID = Spearman, Level = 2, UpgradeDuration = 90, RequiredBuildingID = Barracks3 });
            items.Soldierlevels.Add(new SoldierLevelItemXmlNodeVo { Id = HiddenL1, SoldierID = Hidden, Level = 1 });
            items.Soldierlevels.Add(new SoldierLevelItemXmlNodeVo { Id = ArcherL1, SoldierID = Archer, Level = 1 });
            // Each wounded type links to the soldier it heals back into. It costs 2 (spearman) or
            // 3 (archer) of one property per unit for heal all.
            var wounded = new WoundedSoldierItemXmlNodeVo { Id = WoundedSpearman, LinkedSoldierID = Spearman };
            wounded.costs.Add(Cost("reviveAll", 101100000, 2));
            items.Woundedsoldiers.Add(wounded);
            var woundedArcher = new WoundedSoldierItemXmlNodeVo { Id = WoundedArcher, LinkedSoldierID = Archer };
            woundedArcher.costs.Add(Cost("reviveAll", 101100000, 3));
            items.Woundedsoldiers.Add(woundedArcher);
            // Barracks2 downgrades to Barracks1, and Barracks3 downgrades to Barracks2.
            items.Buildings.AddRange(new[] { Building(Barracks1, 1, 0), Building(Barracks2, 2, Barracks1), Building(Barracks3, 3, Barracks2) });
            // The three regiment types form a cycle: infantry has a bonus against cavalry, cavalry
            // against range, and range against infantry.
            items.RockPaperScissorItems.Add(new RockPaperScissorItemsXmlNodeVO { Id = 1, RegimentTypeID = 115100000, BonusAgainstID = 115100001, RegimentTypeName = "infantry" });
            items.RockPaperScissorItems.Add(new RockPaperScissorItemsXmlNodeVO { Id = 2, RegimentTypeID = 115100001, BonusAgainstID = 115100002, RegimentTypeName = "cavalry" });
            items.RockPaperScissorItems.Add(new RockPaperScissorItemsXmlNodeVO { Id = 3, RegimentTypeID = 115100002, BonusAgainstID = 115100000, RegimentTypeName = "range" });

            // The binder is bound to itself so that commands and factories can have it injected.
            binder.Bind<IInjectionBinder>().ToValue(binder);
            // SignalCommandBinder runs the commands that MilitaryConfig binds to signals when
            // those signals are dispatched.
            binder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
            // Every command and factory reads units, levels and buildings through this model,
            // which wraps the item set built above.
            binder.Bind<BalancingXmlModel>().ToValue(new BalancingXmlModel(items));
            binder.Bind<GameEntityFactory>().ToSingleton();
            // One singleton serves both the concrete model and its reader interface. What the
            // tests write through GameEntityModel is therefore what the commands read.
            binder.Bind<GameEntityModel>().Bind<IGameEntityModelReader>().To<GameEntityModel>().ToSingleton();
            var config = new MilitaryConfig();
            config.SetupBindings(binder);
            // The command binder comes from this same binder, so the bound commands get their
            // injections from the bindings above.
            config.SetupCommandBindings(binder.GetInstance<ICommandBinder>());

            var entities = binder.GetInstance<GameEntityModel>();
            // The player is parented to this faction entity, and the recruiting list's FactionName
            // "lion" comes from it.
            AGameEntity faction = entities.CreateOrGetGameEntity(new GameEntityCreationVO { Token = new GameEntityToken((int)FactionEnum.Lion, EntityType.FACTION) }, out _);
            var player = (PlayerEntity)entities.CreateOrGetGameEntity(new GameEntityCreationVO { Token = new GameEntityToken(5, EntityType.PLAYER), IsOwnEntity = true }, out _);
            player.SetParent(faction);
            // IsOwnEntity makes the player and the area the own ones. MapId puts the area in the
            // main kingdom that the tests' signals ask for.
            area = (AreaEntity)entities.CreateOrGetGameEntity(new GameEntityCreationVO { Token = new GameEntityToken(9, EntityType.AREA), IsOwnEntity = true }, out _);
            area.MapId = (int)KingdomType.MainKingdom;
            // Builds items.Buildings[1], which is Barracks2 at level 2. That is enough for the
            // spearman's required barracks level but below the level 3 that SpearmanL2 needs.
            area.Build(new BuildingVO(items.Buildings[1], 70));
            // AreaIds ties area 9 to the player, and the cancel request later carries 9 as its
            // AreaId.
            player.AreaIds = new List<int> { 9 };
            // The player owns the first spearman level and the hidden soldier's level, but no
            // archer level. ToolLevels is an empty list rather than null.
            player.SoldierLevels = new List<int> { SpearmanL1, HiddenL1 };
            player.ToolLevels = new List<int>();
        }

        [Fact]
        public void RecruitingTabListsTheOwnSoldierLevelsFromTheBalancingData()
        {
            // The 30 spearmen held in the area become the card's CurrentAmount.
            Hold(Spearman, 30);
            MilitaryProductionVO list = null;
            // The listener keeps the last list that the recruiting command sends out.
            binder.GetInstance<MilitaryRecruitingItemVOsCreatedSignal>().AddListener((kingdom, vo) => list = vo);

            // Dispatching recruiting for soldiers also records Recruiting as the model's current
            // production type.
            binder.GetInstance<UpdateAllMilitaryItemsSignal>().Dispatch(KingdomType.MainKingdom, MilitaryType.Soldier, MilitaryProductionType.Recruiting);

            Assert.Equal(MilitaryProductionType.Recruiting, binder.GetInstance<MilitaryProductionModel>().CurrentMilitaryProductionType);
            Assert.Equal("lion", list.FactionName);
            // The soldier hidden from the military menu gets no card.
            MilitaryItemVO spearman = Assert.Single(list.ItemVOs);
            // The card's level is the player's own level of the spearman, SpearmanL1.
            Assert.Equal(SpearmanL1, spearman.LevelId);
            Assert.Equal(30, spearman.CurrentAmount);
            Assert.Equal(40, Assert.Single(spearman.Costs).Amount);
            // The buff is read from SpearmanL1's buff list, where it has a value of 12.
            Assert.Equal(12, spearman.GetBuff(101100005).Value);
            // SpearmanL1 has an upgrade link, so the last level is not reached yet.
            Assert.False(spearman.MaxLevelReached);
            // The area's barracks (level 2) unlock it.
            Assert.True(spearman.RequiredBarrackLevelReached);
            // Infantry's matchup row gives a bonus against 115100001, which is the cavalry row.
            // The range row's bonus against 115100000 makes range the regiment infantry is weak
            // against.
            Assert.Equal("cavalry", spearman.StrongAgainstItem.RegimentTypeName);
            Assert.Equal("range", spearman.WeakAgainstItem.RegimentTypeName);
        }

        [Fact]
        public void UpgradeTabPairsEachLevelWithItsNextOrItselfAtTheLastLevel()
        {
            var current = new List<int>();
            var next = new List<int>();
            // Each dispatch overwrites both lists with the LevelIds of the current VOs and the
            // next VOs.
            binder.GetInstance<UpgradeMilitaryItemVOsCreatedSignal>().AddListener((currentVO, nextVO) =>
            {
                current = currentVO.ItemVOs.ConvertAll(item => item.LevelId);
                next = nextVO.ItemVOs.ConvertAll(item => item.LevelId);
            });

            binder.GetInstance<UpdateAllMilitaryItemsSignal>().Dispatch(KingdomType.MainKingdom, MilitaryType.Soldier, MilitaryProductionType.Upgrade);
            Assert.Equal(new[] { SpearmanL1 }, current);
            // SpearmanL1's UpgradeSoldierLevelID leads to SpearmanL2. HiddenL1 is left out here
            // too, even though the player owns it.
            Assert.Equal(new[] { SpearmanL2 }, next);

            // Once the last level is owned there is no next one, and the next list repeats
            // SpearmanL2 itself.
            binder.GetInstance<GameEntityModel>().OwnPlayer.SoldierLevels = new List<int> { SpearmanL2 };
            binder.GetInstance<UpdateAllMilitaryItemsSignal>().Dispatch(KingdomType.MainKingdom, MilitaryType.Soldier, MilitaryProductionType.Upgrade);
            Assert.Equal(new[] { SpearmanL2 }, current);
            Assert.Equal(new[] { SpearmanL2 }, next);
        }

        [Fact]
        public void CancellingAnOrderIsConfirmedThenSentForTheSelectedSlot()
        {
            // These signals are bound as singletons here, so the listeners below sit on the same
            // instances that the commands get.
            binder.Bind<OpenDialogSignal>().ToSingleton();
            binder.Bind<CloseDialogSignal>().ToSingleton();
            binder.Bind<SendServerMessageSignal>().ToSingleton();
            binder.Bind<CustomLockSignal>().ToSingleton();
            var model = binder.GetInstance<MilitaryProductionModel>();
            // Two slots are made available and filled with processes 40 and 41; index 1 selects
            // the second one.
            model.SetAvailableRecruitingSlotAmount(KingdomType.MainKingdom, 2, MilitaryProductionType.Recruiting, MilitaryType.Soldier);
            model.AddRecruitingSlotVO(KingdomType.MainKingdom, new RecruitingSlotVO { ProcessId = 40 }, MilitaryProductionType.Recruiting, MilitaryType.Soldier);
            model.AddRecruitingSlotVO(KingdomType.MainKingdom, new RecruitingSlotVO { ProcessId = 41 }, MilitaryProductionType.Recruiting, MilitaryType.Soldier);
            model.SetSelectedRecruitingItemSlotId(KingdomType.MainKingdom, 1, MilitaryProductionType.Recruiting, MilitaryType.Soldier);
            ConfirmationDialogVO question = null;
            RequestMilitaryProductionCancelNetwork sent = null;
            // The cast expects a confirmation dialog, and the captured VO holds its buttons for
            // the test to press.
            binder.GetInstance<OpenDialogSignal>().AddListener((vo, priority) => question = (ConfirmationDialogVO)vo.Properties);
            binder.GetInstance<SendServerMessageSignal>().AddListener((type, message, lockVO) => sent = (RequestMilitaryProductionCancelNetwork)message);

            binder.GetInstance<CancelMilitaryRecruitingSignal>().Dispatch(KingdomType.MainKingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier);
            // Dispatching only asks the question; no request goes out before an answer is given.
            Assert.Null(sent);
            // "Yes" is the second button.
            question.Buttons[1].Callback();

            // SlotId is the selected slot's ProcessId, 41, not its index 1. AreaId is the own
            // area's entity ID, 9.
            Assert.Equal(41, sent.SlotId);
            Assert.Equal(9, sent.AreaId);
        }

        [Fact]
        public void TheRegimentFilterStepsThroughTheRegimentsAndIsResetToAllUnits()
        {
            // Owning an archer level adds a second card, and the cards follow data order:
            // spearman, then archer.
            binder.GetInstance<GameEntityModel>().OwnPlayer.SoldierLevels = new List<int> { SpearmanL1, ArcherL1 };
            var listed = new List<int>();
            binder.GetInstance<MilitaryRecruitingItemVOsCreatedSignal>().AddListener((kingdom, vo) => listed = vo.ItemVOs.ConvertAll(item => item.UnitId));
            binder.GetInstance<UpdateAllMilitaryItemsSignal>().Dispatch(KingdomType.MainKingdom, MilitaryType.Soldier, MilitaryProductionType.Recruiting);
            Assert.Equal(new[] { Spearman, Archer }, listed);

            var filter = binder.GetInstance<FilterMilitaryItemsSignal>();
            // The first step leaves only the infantry spearman, and the second step leaves only
            // the range archer.
            filter.Dispatch(ItemNavigatorButtonType.Next);
            Assert.Equal(new[] { Spearman }, listed);
            filter.Dispatch(ItemNavigatorButtonType.Next);
            Assert.Equal(new[] { Archer }, listed);

            // Resetting sends no list by itself. The update dispatched afterwards rebuilds the
            // list with both units.
            binder.GetInstance<ResetMilitaryFiltersSignal>().Dispatch();
            binder.GetInstance<UpdateAllMilitaryItemsSignal>().Dispatch(KingdomType.MainKingdom, MilitaryType.Soldier, MilitaryProductionType.Recruiting);
            Assert.Equal(2, listed.Count);
        }

        [Fact]
        public void HospitalTabListsOnlyWoundedTypesHeldAndPricesHealingAll()
        {
            // 10 wounded spearmen and 5 wounded archers are held, so both wounded types get a
            // card.
            Hold(WoundedSpearman, 10);
            Hold(WoundedArcher, 5);
            MilitaryProductionVO list = null;
            float healAll = -1;
            binder.GetInstance<HospitalItemVOsCreatedSignal>().AddListener((kingdom, vo) => list = vo);
            binder.GetInstance<UpdateHealAllButtonSignal>().AddListener(costs => healAll = costs);

            binder.GetInstance<UpdateAllMilitaryItemsSignal>().Dispatch(KingdomType.MainKingdom, MilitaryType.Soldier, MilitaryProductionType.Healing);

            // Heal all prices every held wounded unit at its reviveAll amount: 10 × 2 + 5 × 3 =
            // 35.
            Assert.Equal(10 * 2 + 5 * 3, healAll);
            Assert.Equal(2, list.ItemVOs.Count);
            var spearman = (MilitaryHospitalItemVO)list.ItemVOs.Find(item => item.UnitId == WoundedSpearman);
            Assert.Equal(Spearman, spearman.LinkedSoldierID);
            // The wounded spearman's card takes the player's level of the linked soldier,
            // SpearmanL1.
            Assert.Equal(SpearmanL1, spearman.LevelId);
            // The archer has no level of the player's: it is shown without one.
            Assert.Equal(0, list.ItemVOs.Find(item => item.UnitId == WoundedArcher).LevelId);

            // Once the archers' held amount is given as zero, the list drops them and heal all
            // counts only 10 × 2 = 20.
            Hold(WoundedArcher, 0);
            binder.GetInstance<UpdateAllMilitaryItemsSignal>().Dispatch(KingdomType.MainKingdom, MilitaryType.Soldier, MilitaryProductionType.Healing);
            Assert.Equal(WoundedSpearman, Assert.Single(list.ItemVOs).UnitId);
            Assert.Equal(20, healAll);
        }

        [Fact]
        public void HospitalInfoDialogShowsTheWoundedAtThePlayersLevelOfTheSoldierTheyHealInto()
        {
            Hold(WoundedSpearman, 12);
            // Each resource read by the dialog gets an entry in the area's inventory at zero; then
            // 101100161 alone is set to 8.
            foreach (int resource in new[] { 101100002, 101100003, 101100004, 101100027, 101100030, 101100161 })
                Hold(resource, 0);
            Hold(101100161, 8);
            var player = binder.GetInstance<GameEntityModel>().OwnPlayer;
            // These amounts go into the player's inventory rather than the area's, and the
            // dialog's GemsAmount of 100 is read from here.
            player.Inventory.AddItem(new InventoryItem(101100000, 100));
            player.Inventory.AddItem(new InventoryItem(101100001, 250));

            // The dialog is asked for by the wounded item's ID and reports that ID back as
            // LevelId. The VO inside carries the linked soldier's level instead.
            RecruitingInfoDialogVO dialog = binder.GetInstance<MilitaryInfoDialogVOFactory>().CreateHospitalInfoDialogVO(MilitaryType.Soldier, KingdomType.MainKingdom, WoundedSpearman);

            var wounded = (MilitaryHospitalItemVO)dialog.MilitaryItemVO;
            Assert.Equal(WoundedSpearman, dialog.LevelId);
            Assert.Equal(12, wounded.CurrentAmount);
            Assert.Equal(Spearman, wounded.LinkedSoldierID);
            Assert.Equal(SpearmanL1, wounded.LevelId);
            Assert.Equal(MilitaryProductionType.Healing, wounded.MilitaryProductionType);
            // The healing slot capacity is the 8 of 101100161 held in the area.
            Assert.Equal(8, dialog.HealingSlotCapacity);
            Assert.Equal(100, dialog.GemsAmount);
        }

        [Fact]
        public void CostRowsAreScaledAndTruncatedAndTintedWhenThePlayerCannotPay()
        {
            var player = binder.GetInstance<GameEntityModel>().OwnPlayer;
            // The player holds 100 of each of the two properties whose rows remain after the
            // factory's filtering.
            player.Inventory.AddItem(new InventoryItem(101100001, 100));
            player.Inventory.AddItem(new InventoryItem(101100000, 100));
            var costs = new List<CostXmlNodeVO> { Cost("recruiting", 101100001, 150), Cost("recruiting", 101100003, 0), Cost("recruiting", 101100002, 80), Cost("recruiting", 101100000, 30) };
            // The factory is built by hand with its own CostChecker, outside the binder.
            var factory = new com.elroria.warlands.gameplay.helpers.factories.CostVOFactory { CostChecker = new com.elroria.warlands.gameplay.player.controller.CostChecker() };

            // Food is the ignored resource; the wood row costs nothing.
            var rows = factory.GetCosts(costs, true, 0.75f, 101100002, area, player);

            // Amounts are multiplied by 0.75 and cut to whole numbers: 150 becomes 112.5, shown as
            // 112, and 30 becomes 22.5, shown as 22. The zero row and the ignored row are not
            // returned.
            Assert.Equal(new[] { 112, 22 }, rows.ConvertAll(row => row.Amount));
            // 112 coins are more than the player's 100; 22 gems are not.
            Assert.True(rows[0].TintRed);
            Assert.False(rows[1].TintRed);
        }

        [Fact]
        public void UpgradeDialogTakesDurationAndBuildingRequirementFromTheNextLevel()
        {
            var factory = binder.GetInstance<MilitaryInfoDialogVOFactory>();

            // Asked for SpearmanL1, the dialog's next VO describes SpearmanL2.
            UpgradeInfoDialogVO upgrade = factory.CreateUpgradeInfoDialogVO(MilitaryType.Soldier, KingdomType.MainKingdom, SpearmanL1);

            // The duration is SpearmanL2's 90, not SpearmanL1's 60.
            Assert.Equal(90, upgrade.UpgradeDuration);
            Assert.Equal(SpearmanL2, upgrade.NextMilitaryItemVO.LevelId);
            // SpearmanL2 has no upgrade link, so it counts as the last level.
            Assert.True(upgrade.NextMilitaryItemVO.MaxLevelReached);
            // SpearmanL2 requires Barracks3, whose level is 3.
            Assert.Equal(3, upgrade.NextMilitaryItemVO.RequiredBuildingLevel);
            // The area's barracks are at level 2 of 3.
            Assert.False(upgrade.NextMilitaryItemVO.RequiredBuildingConstructed);
            // The current level's costs stay on the current VO: SpearmanL1's single 500 row.
            Assert.Equal(500, Assert.Single(upgrade.CurrentMilitaryItemVO.LevelCosts).Amount);
            // A building of a higher level meets the requirement of a lower one.
            Assert.True(binder.GetInstance<com.elroria.warlands.gameplay.military.tools.provider.BuildingInfoProvider>().IsRequiredBuildingConstructedInAnyKingdom(Barracks1));
            // Barracks3 is above the area's level 2 barracks, so no kingdom meets this
            // requirement.
            Assert.False(binder.GetInstance<com.elroria.warlands.gameplay.military.tools.provider.BuildingInfoProvider>().IsRequiredBuildingConstructedInAnyKingdom(Barracks3));
        }
    }
}
