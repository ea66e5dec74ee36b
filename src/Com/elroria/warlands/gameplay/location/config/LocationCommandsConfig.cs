using com.elroria.warlands.buildings;
using com.elroria.warlands.gameplay.helpers.factories;
using com.elroria.warlands.gameplay.location.controller;
using com.elroria.warlands.gameplay.location.controller.building;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.location.signals.expansion;
using com.elroria.warlands.gameplay.location.signals.fortification;
using com.elroria.warlands.gameplay.location.signals.request;
using com.elroria.warlands.gameplay.location.signals.ui;
using com.elroria.warlands.gameplay.location.view.signals;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets;
using com.elroria.warlands.gameplay.location.view.castleview.factories.gridvo;
using com.elroria.warlands.gameplay.location.view.castleview.modifiers;
using com.elroria.warlands.gameplay.network.controller;
using strange.extensions.command.api;
using com.elroria.warlands.ringMenu;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace com.elroria.warlands.gameplay.location.config
{
	/// <summary>
	/// The castle's build menu (its mediator, data factory and the placing of a new building), ring
	/// menu (its mediator and status factory) and building commands: the dialogs the ring menu opens (upgrade, demolish, repair,
	/// repair all, construction skip), the server's building list and single building updates, and
	/// the factory of the building widgets' costs and stats; the wall's layout.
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
			BindSingleton<SkipConstructionRequestSignal>(injectionBinder);
			// What ParseBuildingsCommand hands on.
			BindSingleton<AddExpansionsSignal>(injectionBinder);
			BindSingleton<AddFortificationsSignal>(injectionBinder);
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

			commandBinder.Bind<OpenUpgradeDialogSignal>().To<OpenUpgradeDialogCommand>();
			commandBinder.Bind<OpenDemolishDialogSignal>().To<OpenDemolishDialogCommand>();
			commandBinder.Bind<OpenRepairDialogSignal>().To<OpenRepairDialogCommand>();
			commandBinder.Bind<OpenRepairAllDialogSignal>().To<OpenRepairAllDialogCommand>();
			commandBinder.Bind<OpenConstructionSkipConfirmationDialogSignal>().To<OpenConstructionSkipConfirmationDialogCommand>();
			commandBinder.Bind<ParseBuildingsSignal>().To<ParseBuildingsCommand>();
			commandBinder.Bind<RepairBuildingSignal>().To<RepairBuildingCommand>();
			commandBinder.Bind<LocationPlaceBuildingSignal>().To<PlaceBuildingCommand>();
		}

		public override void SetupMediatorBindings(IMediationBinder mediationBinder)
		{
			base.SetupMediatorBindings(mediationBinder);
			mediationBinder.Bind<LocationRingMenuPanelView>().To<LocationRingMenuPanelMediator>();
			mediationBinder.Bind<BuildMenuDialogView>().To<BuildMenuDialogMediator>();
		}
	}
}
