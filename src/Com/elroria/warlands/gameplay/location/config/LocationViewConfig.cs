/*
 * Binds each of the location view's models, services and signals as one shared instance, on top of
 * the base gameplay bindings. That sharing is what links the view: a command that injects a signal
 * and dispatches it reaches the listeners on the same instance. ExpansionGOManager's arrows and
 * the fortification and grid updates of the response commands depend on this.
 */
using com.elroria.warlands.controller;
using com.elroria.warlands.gameplay.cameras.signal;
using com.elroria.warlands.gameplay.cameras.view;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.model;
using com.elroria.warlands.gameplay.location.signals;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.location.signals.camera;
using com.elroria.warlands.gameplay.location.signals.expansion;
using com.elroria.warlands.gameplay.location.signals.fortification;
using com.elroria.warlands.gameplay.location.signals.responce;
using com.elroria.warlands.gameplay.location.view.signals;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.notifications.signal;
using com.elroria.warlands.gameplay.progressTracking.signal;
using com.elroria.warlands.scenes.signal;
using com.elroria.warlands.tracking.signal;
using strange.extensions.injector.api;

namespace com.elroria.warlands.gameplay.location.config
{
	/// <summary>
	/// What the location (castle) view takes from the injection binder when
	/// LocationViewEntryPoint.Init runs and no other config binds: the shared signals between its
	/// game-object managers, commands and mediators, the cookie clicker model, the building VO
	/// provider of the dialogs and the game camera provider of the scenes; and the signals
	/// LocationSceneController sends on entering.
	/// </summary>
	public class LocationViewConfig : AGameplayConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			// The base bindings go first, and the bindings below are added to those that
			// AGameplayConfig sets up.
			base.SetupBindings(injectionBinder);

			// models and services
			BindSingletonToInterface<CookieClickerLocationDataModel, ICookieClickerLocationDataModel>(injectionBinder);
			// This one binding has two keys, so both camera interfaces resolve to the same
			// GameCameraProvider singleton. A reader through IGameCameraProviderReader therefore
			// works on the same object as a writer through IGameCameraProvider.
			injectionBinder.Bind<IGameCameraProvider>().Bind<IGameCameraProviderReader>().To<GameCameraProvider>().ToSingleton();
			BindSingleton<BuildingVOProvider>(injectionBinder);

			// buildings
			BindSingleton<BuildingPlacedSignal>(injectionBinder);
			BindSingleton<BuildingChangedSignal>(injectionBinder);
			BindSingleton<BuildingMovedSignal>(injectionBinder);
			BindSingleton<BuildingsInitializedSignal>(injectionBinder);
			BindSingleton<SetBuildingVisibilitySignal>(injectionBinder);
			BindSingleton<SetSelectedBuildingSignal>(injectionBinder);
			BindSingleton<SelectBuildingSignal>(injectionBinder);
			BindSingleton<MoveBuildingSignal>(injectionBinder);
			// PlaceBuildingCommand dispatches this after it has moved the building to the first
			// free explored cell.
			BindSingleton<StartPlaceMentModeSignal>(injectionBinder);
			BindSingleton<ConfirmBuildingPlacementSignal>(injectionBinder);
			BindSingleton<BuyBuildingSignal>(injectionBinder);
			BindSingleton<GetBuildingGOsByXmlNameSignal>(injectionBinder);
			BindSingleton<UpdateBuildingMoveModeSignal>(injectionBinder);
			BindSingleton<SelectionServerResponseArrivedSignal>(injectionBinder);
			BindSingleton<CookieClickerTapSignal>(injectionBinder);
			BindSingleton<ConstructionFinishedSignal>(injectionBinder);
			// BuyBuildingResponseCommand dispatches this only after the bought construction is in
			// its area.
			BindSingleton<UpdateProgressEntrySignal>(injectionBinder);

			// grid, expansion and fortification
			BindSingleton<ShowGridSignal>(injectionBinder);
			// BuyExpansionResponseCommand dispatches this last, after the fortification update.
			BindSingleton<UpdateGridSignal>(injectionBinder);
			// ExpansionGOManager adds its listeners to these two in Start and removes them in
			// OnDestroy. Only a dispatch on the shared instance reaches it.
			BindSingleton<ShowExpansionArrowsSignal>(injectionBinder);
			BindSingleton<HideExpansionArrowsSignal>(injectionBinder);
			BindSingleton<FortificationModelUpdatedSignal>(injectionBinder);
			// Both buy response commands dispatch this, with the area passed as both arguments.
			BindSingleton<UpdateFortificationSignal>(injectionBinder);
			BindSingleton<FortificationChangedSignal>(injectionBinder);
			// LocationConsoleCommands fetches this from the binder with GetInstance, so its
			// dispatch goes to the same instance the view listens on.
			BindSingleton<LocationViewConfigurationChangedSignal>(injectionBinder);

			// camera and scene
			BindSingleton<UpdateCameraZoomSignal>(injectionBinder);
			BindSingleton<ForceUpdateMaxCameraZoomInSignal>(injectionBinder);
			BindSingleton<LocationCameraMoveToWorldPositionSignal>(injectionBinder);
			BindSingleton<LocationCameraMoveToBuildingSignal>(injectionBinder);
			BindSingleton<SwitchCameraControlSignal>(injectionBinder);
			BindSingleton<CameraMovedSignal>(injectionBinder);
			BindSingleton<ActiveCameraChangedSignal>(injectionBinder);
			BindSingleton<ChangeCameraZoomSignal>(injectionBinder);
			// GetAreaNetworkResponseCommand dispatches this to load the location of a visited
			// foreign area.
			BindSingleton<LoadSceneSignal>(injectionBinder);

			// what LocationSceneController dispatches on entering and nothing else binds yet
			BindSingleton<SetUpStartUpNotificationsSignal>(injectionBinder);
			BindSingleton<TrackFirstInstanceEventSignal>(injectionBinder);
			BindSingleton<UpdateHappinessSignal>(injectionBinder);
		}
	}
}
