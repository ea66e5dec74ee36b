/*
 * Wires the castle location into the injection framework in four parts: shared singletons,
 * signal-to-command bindings, server reply types mapped to reply commands, and view-to-mediator
 * pairs. Each override calls its base first, so these bindings add to those of AGameplayConfig.
 * The area reply's building views go through ParseBuildingsCommand, which hands them on through
 * the three Add signals bound below. The replies to building jobs instead dispatch
 * RepairBuildingSignal for each building they carry, which runs RepairBuildingCommand.
 */
using com.elroria.warlands.buildings;
using com.elroria.warlands.gameplay.helpers.factories;
using com.elroria.warlands.gameplay.location.controller;
using com.elroria.warlands.gameplay.location.controller.building;
using com.elroria.warlands.gameplay.location.view.UI.info;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.location.signals.expansion;
using com.elroria.warlands.gameplay.location.signals.fortification;
using com.elroria.warlands.gameplay.location.signals.request;
using com.elroria.warlands.gameplay.location.signals.ui;
using com.elroria.warlands.gameplay.location.view.signals;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets;
using com.elroria.warlands.gameplay.location.view.castleview.factories.gridvo;
using com.elroria.warlands.gameplay.location.view.castleview.modifiers;
using com.elroria.warlands.gameplay.location.view.UI.placment;
using com.elroria.warlands.gameplay.location.view.UI.progessStatus;
using com.elroria.warlands.gameplay.location.view.UI.skip;
using com.elroria.warlands.gameplay.location.view.UI.upgrade;
using com.elroria.warlands.gameplay.minuteSkips;
using com.elroria.warlands.gameplay.network.controller;
using strange.extensions.command.api;
using com.elroria.warlands.ringMenu;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Clicker;
using Gen.Com.Elroria.Warlands.Protocol.Request.Minuteskip;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace com.elroria.warlands.gameplay.location.config
{
	/// <summary>
	/// The castle's build menu (its mediator, data factory and the placing of a new building), ring
	/// menu (its mediator and status factory) and building commands: the dialogs the ring menu opens (upgrade, demolish, repair,
	/// repair all, construction skip), the server's building list and single building updates, and
	/// the factory of the building widgets' costs and stats; the wall's layout; the building jobs'
	/// requests (buy, move, skip, expansion), their replies and the screens they open (upgrade,
	/// building skip, minute skip, placement).
	/// </summary>
	public class LocationCommandsConfig : AGameplayConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);
			BindSingleton<CostVOFactory>(injectionBinder);
			BindSingleton<BuildingWidgetsVOFactory>(injectionBinder);
			BindSingleton<LocationRingMenuStatusVOFactory>(injectionBinder);
			BindSingleton<BuildMenuViewDataFactory>(injectionBinder);
			// This signal is also bound to SkipConstructionRequestCommand further down, so the
			// injected instance that callers dispatch is what runs that command.
			BindSingleton<SkipConstructionRequestSignal>(injectionBinder);
			// What ParseBuildingsCommand hands on.
			BindSingleton<AddExpansionsSignal>(injectionBinder);
			BindSingleton<AddFortificationsSignal>(injectionBinder);
			// All three Add signals are bound to their Add commands below as well, so
			// ParseBuildingsCommand's dispatches reach AddExpansionsCommand,
			// AddFortificationsCommand and AddBuildingsCommand.
			BindSingleton<AddBuildingsSignal>(injectionBinder);
			// The wall's layout.
			BindSingleton<TileVOFactory>(injectionBinder);
			BindSingleton<TileModifierProvider>(injectionBinder);
		}

		public override void SetupCommandBindings(ICommandBinder commandBinder)
		{
			base.SetupCommandBindings(commandBinder);
			// The wall's layout.
			commandBinder.Bind<UpdateFortificationSignal>().To<UpdateFortificationCommand>();
			commandBinder.Bind<ParseFortificationTileListSignal>().To<ParseFortificationTileListCommand>();
			// The building jobs' requests.
			commandBinder.Bind<BuyBuildingSignal>().To<BuyBuildingCommand>();
			commandBinder.Bind<MoveBuildingSignal>().To<MoveBuildingCommand>();
			commandBinder.Bind<SkipConstructionRequestSignal>().To<SkipConstructionRequestCommand>();
			// ExpansionGOManager dispatches this with the tapped arrow's sector, direction and the
			// bought expansion's xml id, which the command receives as its injected Sector,
			// Direction and ExpansionXmlId.
			commandBinder.Bind<AddExpansionRequestSignal>().To<AddExpansionRequestCommand>();

			commandBinder.Bind<OpenUpgradeDialogSignal>().To<OpenUpgradeDialogCommand>();
			commandBinder.Bind<OpenDemolishDialogSignal>().To<OpenDemolishDialogCommand>();
			commandBinder.Bind<OpenRepairDialogSignal>().To<OpenRepairDialogCommand>();
			commandBinder.Bind<OpenRepairAllDialogSignal>().To<OpenRepairAllDialogCommand>();
			commandBinder.Bind<OpenConstructionSkipConfirmationDialogSignal>().To<OpenConstructionSkipConfirmationDialogCommand>();
			// GetAreaNetworkResponseCommand dispatches this with the area and the reply's building
			// views, and only when the reply carries iso world objects.
			commandBinder.Bind<ParseBuildingsSignal>().To<ParseBuildingsCommand>();
			commandBinder.Bind<AddExpansionsSignal>().To<AddExpansionsCommand>();
			commandBinder.Bind<AddFortificationsSignal>().To<AddFortificationsCommand>();
			commandBinder.Bind<AddBuildingsSignal>().To<AddBuildingsCommand>();
			// RepairBuildingCommand serves as the area's building update.
			// AreaBuildingsResponseCommand dispatches it with true, and
			// MoveBuildingResponseCommand dispatches it with false.
			commandBinder.Bind<RepairBuildingSignal>().To<RepairBuildingCommand>();
			// The command receives the new building, the area and a callback, and reports through
			// the callback whether any explored cell could hold it.
			commandBinder.Bind<LocationPlaceBuildingSignal>().To<PlaceBuildingCommand>();
		}

		/// <summary>
		/// The GetArea reply, and the replies to the building jobs and the server's news of a finished
		/// construction: each building they carry goes through the area's building update.
		/// </summary>
		protected override void SetupServerCommandBindings()
		{
			base.SetupServerCommandBindings();
			// The message's command type picks which reply command runs. GetArea answers both the
			// own area's load and a world map visit to a foreign area.
			MapServerCommand<GetAreaNetworkResponseCommand>(DataMobileCommandType.GetArea);
			MapServerCommand<BuyBuildingResponseCommand>(DataMobileCommandType.BuyBuilding);
			MapServerCommand<MoveBuildingResponseCommand>(DataMobileCommandType.MoveBuilding);
			// BuyExpansion is the reply to the request that AddExpansionRequestCommand sends,
			// which locks the game until this reply arrives.
			MapServerCommand<BuyExpansionResponseCommand>(DataMobileCommandType.BuyExpansion);
			MapServerCommand<MoveToLocalInventoryResponseCommand>(DataMobileCommandType.MoveToLocalInventory);
			// One generic command serves every reply from here down. It reads StatusCode and
			// AreaId by reflection, so a reply type without an int AreaId property does nothing
			// even when its status is OK. Every property holding one building view or a list of
			// them is dispatched per building.
			MapServerCommand<AreaBuildingsResponseCommand<ResponseUpgradeBuildingNetwork>>(DataMobileCommandType.UpgradeBuilding);
			MapServerCommand<AreaBuildingsResponseCommand<ResponseUpgradeWallNetwork>>(DataMobileCommandType.UpgradeWall);
			MapServerCommand<AreaBuildingsResponseCommand<ResponseDemolishBuildingNetwork>>(DataMobileCommandType.DemolishBuilding);
			MapServerCommand<AreaBuildingsResponseCommand<ResponseRepairBuildingNetwork>>(DataMobileCommandType.RepairBuilding);
			MapServerCommand<AreaBuildingsResponseCommand<ResponseRepairAllBuildingsNetwork>>(DataMobileCommandType.RepairAllBuildings);
			MapServerCommand<AreaBuildingsResponseCommand<ResponseConstructionSkipNetwork>>(DataMobileCommandType.ConstructionSkip);
			MapServerCommand<AreaBuildingsResponseCommand<ResponseMinuteSkipConstructionNetwork>>(DataMobileCommandType.MinuteSkipConstruction);
			MapServerCommand<AreaBuildingsResponseCommand<ResponseResourceClickerNetwork>>(DataMobileCommandType.ResourceClicker);
			MapServerCommand<AreaBuildingsResponseCommand<ResponseConstructionFinishedNetwork>>(DataMobileCommandType.ConstructionFinished);
		}

		public override void SetupMediatorBindings(IMediationBinder mediationBinder)
		{
			base.SetupMediatorBindings(mediationBinder);
			mediationBinder.Bind<BuildingInfoDialogView>().To<BuildingInfoDialogMediator>();
			mediationBinder.Bind<LocationRingMenuPanelView>().To<LocationRingMenuPanelMediator>();
			mediationBinder.Bind<BuildMenuDialogView>().To<BuildMenuDialogMediator>();
			// The screens the building jobs open.
			mediationBinder.Bind<UpgradeDialogView>().To<UpgradeDialogMediator>();
			mediationBinder.Bind<BuildingSkipDialogView>().To<BuildingSkipDialogMediator>();
			mediationBinder.Bind<MinuteSkipDialogView>().To<MinuteSkipDialogMediator>();
			mediationBinder.Bind<BuildingPlacmentPanelView>().To<BuildingPlacmentPanelMediator>();
			// The production bar shows the construction progress that BuyBuildingResponseCommand
			// registers through UpdateProgressEntrySignal.
			mediationBinder.Bind<LocationProductionBarPanelView>().To<LocationProductionBarPanelMediator>();
		}
	}
}
