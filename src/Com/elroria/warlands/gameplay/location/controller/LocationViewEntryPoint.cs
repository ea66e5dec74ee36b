/*
 * A MonoBehaviour that holds everything the location view needs. Init takes a Strange injection
 * binder and pulls signals, models, the input manager and two providers out of it into public
 * members. It then sets the input manager to the castle-view state and creates five child
 * GameObjects, each carrying one manager component parented under this object. All members are
 * null until Init has run. The area-related properties read GameEntityModelReader.ActiveArea on
 * every call, so they follow whichever area is active at that moment. CurrentFaction turns the own
 * faction's entity ID into a FactionEnum.
 */
using UnityEngine;
using com.elroria.warlands.account.controller;
using com.elroria.warlands.deviceInfo;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.factions.model;
using com.elroria.warlands.gameplay.factions.signal;
using com.elroria.warlands.gameplay.input;
using com.elroria.warlands.gameplay.location.components.buildings;
using com.elroria.warlands.gameplay.location.components.input;
using com.elroria.warlands.gameplay.location.model;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.location.signals.camera;
using com.elroria.warlands.gameplay.location.signals.expansion;
using com.elroria.warlands.gameplay.location.signals.fortification;
using com.elroria.warlands.gameplay.location.signals.responce;
using com.elroria.warlands.gameplay.location.view.fortification;
using com.elroria.warlands.gameplay.location.view.signals;
using com.elroria.warlands.gameplay.people.comonents;
using com.elroria.warlands.gameplay.progressTracking.signal;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.cameras.signal;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.gameplay.cameras.view;
using com.elroria.warlands.configuration;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.restriction;
using com.elroria.warlands.scenes.model;
using com.elroria.warlands.scenes.signal;
using com.elroria.warlands.specialEventSystem.View;
using com.elroria.warlands.gameplay.location.signals;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.gameplay.moreOptions;

namespace com.elroria.warlands.gameplay.location.controller
{
	public class LocationViewEntryPoint : MonoBehaviour
	{
		/// <summary>
		/// Kept from Init so the private setup helpers can resolve instances; in the code shown it
		/// is only read during Init.
		/// </summary>
		private global::strange.extensions.injector.api.IInjectionBinder injectionBinder;
		/// <summary>
		/// Backing field for the read-only InputManager property; assigned in SetInput, so it is
		/// null before Init.
		/// </summary>
		private global::com.elroria.warlands.gameplay.input.IInputManager inputManager;

		/// <summary>
		/// The model properties below are filled by InitModels and have private setters, so only
		/// Init can set them.
		/// </summary>
		public com.elroria.warlands.deviceInfo.IDeviceInfoModel DeviceInfoModel { get; private set;}
		public com.elroria.warlands.gameplay.location.model.ICookieClickerLocationDataModel CookieClickerModel { get; private set;}
		public com.elroria.warlands.gameplay.gameEntity.model.IGameEntityModelReader GameEntityModelReader {get; private set;}
		public com.elroria.warlands.gameplay.factions.model.FactionsModel FactionsModel { get; private set;}
		public com.elroria.warlands.gameplay.castle.model.ICastleModelReader CastleModel { get; private set;}
		public com.elroria.warlands.restriction.FeatureRestrictionProvider RestrictionProvider { get; private set;}
		public com.elroria.warlands.scenes.model.ISceneModelReader SceneModel { get; private set;}
		/// <summary>
		/// Unlike the other models, this is looked up in the loaded scene rather than resolved from
		/// the binder, so it is null when no such component exists at Init time.
		/// </summary>
		public com.elroria.warlands.specialEventSystem.View.SpecialEventViewController SpecialEventViewController {  get; private set;}
		public com.elroria.warlands.gameplay.balancing.model.BalancingXmlModel BalancingXmlModel { get; private set;}
		public com.elroria.warlands.account.controller.AccountPrefsController AccountPrefsController { get; private set; }

		/// <summary>
		/// The public signal fields from here down are filled by InitSignals; being plain public
		/// fields, any holder of this object can also overwrite them.
		/// </summary>
		public com.elroria.warlands.gameplay.location.view.signals.UpdateBuildingMoveModeSignal UpdateBuildingMoveModeSignal;
		public com.elroria.warlands.gameplay.location.signals.building.BuildingPlacedSignal BuildingPlacedSignal;
		public com.elroria.warlands.gameplay.location.signals.building.BuildingChangedSignal BuildingChangedSignal;
		public ShowGridSignal ShowGridSignal;
		public LocationViewConfigurationChangedSignal LocationViewConfigurationChangedSignal;
		public UpdateGridSignal UpdateGridSignal;
		public com.elroria.warlands.gameplay.location.signals.camera.UpdateCameraZoomSignal UpdateCameraZoomSignal;
		public global::com.elroria.warlands.gameplay.location.signals.camera.ForceUpdateMaxCameraZoomInSignal ForceUpdateMaxCameraZoomInSignal;
		public com.elroria.warlands.gameplay.location.signals.building.SetBuildingVisibilitySignal SetBuildingVisibilitySignal;
		public com.elroria.warlands.gameplay.location.signals.building.SetSelectedBuildingSignal SetSelectedBuildingSignal;
		public com.elroria.warlands.gameplay.location.signals.fortification.FortificationModelUpdatedSignal FortificationModelUpdatedSignal;
		public UpdateFortificationSignal UpdateFortificationSignal;
		public global::com.elroria.warlands.gameplay.location.signals.fortification.FortificationChangedSignal FortificationChangedSignal;
		public com.elroria.warlands.network.messageHandling.signal.SendServerMessageSignal SendServerMessageSignal;
		public com.elroria.warlands.gameplay.location.signals.building.MoveBuildingSignal MoveBuildingSignal;
		public com.elroria.warlands.gameplay.location.signals.responce.SelectionServerResponseArrivedSignal SelectionServerResponseArrivedSignal;
		public com.elroria.warlands.gameplay.location.signals.building.StartPlaceMentModeSignal StartPlaceMentModeSignal;
        public com.elroria.warlands.uiSystem.OpenPanelSignal OpenPanelSignal;
        public com.elroria.warlands.uiSystem.ClosePanelSignal ClosePanelSignal;
		public com.elroria.warlands.uiSystem.OpenDialogSignal OpenDialogSignal;
		public com.elroria.warlands.gameplay.location.signals.building.ConfirmBuildingPlacementSignal ConfirmBuildingPlacementSignal;
		public com.elroria.warlands.gameplay.location.signals.building.BuyBuildingSignal BuyBuildingSignal;
		public ShowExpansionArrowsSignal ShowExpansionArrowsSignal;
		public com.elroria.warlands.gameplay.location.signals.camera.LocationCameraMoveToWorldPositionSignal LocationCameraMoveToWorldPositionSignal;
		public com.elroria.warlands.gameplay.location.signals.camera.LocationCameraMoveToBuildingSignal LocationCameraMoveToBuildingSignal;
		public com.elroria.warlands.gameplay.location.signals.expansion.HideExpansionArrowsSignal HideExpansionArrowsSignal;
		public com.elroria.warlands.gameplay.location.signals.request.AddExpansionRequestSignal AddExpansionRequestSignal;
		public com.elroria.warlands.gameplay.factions.signal.FactionChangeResponseSignal FactionChangeResponseSignal;
		public com.elroria.warlands.gameplay.progressTracking.signal.ConstructionFinishedSignal ConstructionFinishedSignal;
		public com.elroria.warlands.gameplay.location.signals.building.SelectBuildingSignal SelectBuildingSignal;
		public com.elroria.warlands.gameplay.location.signals.building.BuildingsInitializedSignal BuildingsInitializedSignal;
		public com.elroria.warlands.gameplay.location.signals.building.GetBuildingGOsByXmlNameSignal GetBuildingGOsByXmlNameSignal;
		public com.elroria.warlands.gameplay.location.signals.CookieClickerTapSignal CookieClickerTapSignal;
		/// <summary>
		/// Assigned in InitSignals like the fields above, but as a property with a public setter.
		/// </summary>
		public LoadSceneSignal LoadSceneSignal { get; set; }

		/// <summary>
		/// Fired when a player taps any building.
		/// </summary>
		public com.elroria.warlands.gameplay.location.signals.building.BuildingTabbedSignal BuildingTabbedSignal;
		public com.elroria.warlands.gameplay.cameras.signal.SwitchCameraControlSignal SwitchCameraControlSignal;

		/// <summary>
		/// Fired when client did successfully move a building.
		/// </summary>
		public com.elroria.warlands.gameplay.location.signals.building.BuildingMovedSignal BuildingMovedSignal;

		/// <summary>
		/// Resolved in InitSignals together with the building signals.
		/// </summary>
		public UpdateProgressEntrySignal UpdateProgressEntrySignal;

		/// <summary>
		/// Resolved in InitSignals under the player section.
		/// </summary>
		public com.elroria.warlands.gameplay.player.PlayerLeveledUpSignal PlayerLeveledUpSignal;

		// UI Models & Signals
		public com.elroria.warlands.gameplay.moreOptions.ChangeOptionForUpgradeArrowsSignal ChangeOptionForUpgradeArrowsSignal;

		/// <summary>
		/// The manager properties are set by CreateManager, the last step of Init; each points at a
		/// component on a child GameObject of this object.
		/// </summary>
		public BuildingInteractionGoManager BuildingInteractionGoManager { get; private set; }
		public BuildingLocationGOManager BuildingLocationGoManager { get; private set; }
		public FortificationGOManager FortificationGoManager { get; private set; }
		public com.elroria.warlands.gameplay.location.components.expansion.ExpansionGOManager ExpansionGoManager { get; private set; }
		public com.elroria.warlands.gameplay.people.comonents.PeopleGOManager PeopleGoManager { get; private set; }
		/// <summary>
		/// Despite sitting with the managers, this is resolved from the binder in InitSignals, not
		/// created in CreateManager.
		/// </summary>
		public com.elroria.warlands.gameplay.location.components.buildings.BuildingDataProvider BuildingDataProvider { get; private set; }
		/// <summary>
		/// Resolved in InitSignals; unlike the neighbouring properties its setter is public.
		/// </summary>
		public com.elroria.warlands.gameplay.cameras.view.IGameCameraProviderReader GameCameraProviderReader { get; set; }

		/// <summary>
		/// Exposes the same instance SetInput resolved; reading it before Init returns null.
		/// </summary>
		public global::com.elroria.warlands.gameplay.input.IInputManager InputManager {
			get { return inputManager; }
		}

		/// <summary>
		/// Reads ActiveArea on every access rather than caching it. Before Init,
		/// GameEntityModelReader is null and this throws a NullReferenceException.
		/// </summary>
		public global::com.elroria.warlands.gameplay.gameEntity.entities.area.AreaEntity AreaEntity {
			get {
				return GameEntityModelReader.ActiveArea;
			}
		}

		/// <summary>
		/// Returns the same ActiveArea object as AreaEntity, seen through a narrower interface; the
		/// implicit conversion means AreaEntity implements this interface and the two below.
		/// </summary>
		public global::com.elroria.warlands.gameplay.gameEntity.entities.area.IAreaExpansionModel ExpansionModel {
			get {
				return GameEntityModelReader.ActiveArea;
			}
		}

		/// <summary>
		/// Same live ActiveArea object, typed for building access.
		/// </summary>
		public global::com.elroria.warlands.gameplay.gameEntity.entities.area.IAreaBuildingModel BuildingModel {
			get {
				return GameEntityModelReader.ActiveArea;
			}
		}

		/// <summary>
		/// Same live ActiveArea object, typed for fortification access.
		/// </summary>
		public global::com.elroria.warlands.gameplay.gameEntity.entities.area.IAreaFortificationModel FortificationModel {
			get {
				return GameEntityModelReader.ActiveArea;
			}
		}


		/// <summary>
		/// Order matters: signals and models are resolved before SetInput and CreateManager. Unity
		/// runs Awake inside AddComponent, so managers created last already find every member set
		/// if they read them then. Calling Init twice resolves everything again and creates a
		/// second set of manager GameObjects.
		/// </summary>
		public void Init(global::strange.extensions.injector.api.IInjectionBinder injectionBinder)
		{
			this.injectionBinder = injectionBinder;

			InitSignals();
			InitModels();
			SetInput();
			CreateManager();
		}

		private void SetInput()
		{
			// The State is set on every Init, so whatever state the input manager had before is
			// replaced with CastleViewDefault.
			inputManager = injectionBinder.GetInstance<com.elroria.warlands.gameplay.input.IInputManager>();
			inputManager.State = InputManagerState.CastleViewDefault;
		}

		private void InitSignals()
		{
			// Every GetInstance call has no null check after it; what happens with a missing
			// binding depends on the binder.
			UpdateBuildingMoveModeSignal = injectionBinder.GetInstance<com.elroria.warlands.gameplay.location.view.signals.UpdateBuildingMoveModeSignal>();
			BuildingPlacedSignal = injectionBinder.GetInstance<BuildingPlacedSignal>();
			ShowGridSignal = injectionBinder.GetInstance<ShowGridSignal>();
			LocationViewConfigurationChangedSignal = injectionBinder.GetInstance<LocationViewConfigurationChangedSignal>();
			UpdateGridSignal = injectionBinder.GetInstance<UpdateGridSignal>();
			UpdateCameraZoomSignal = injectionBinder.GetInstance<com.elroria.warlands.gameplay.location.signals.camera.UpdateCameraZoomSignal>();
			ForceUpdateMaxCameraZoomInSignal = injectionBinder.GetInstance<com.elroria.warlands.gameplay.location.signals.camera.ForceUpdateMaxCameraZoomInSignal>();
			SetBuildingVisibilitySignal = injectionBinder.GetInstance<SetBuildingVisibilitySignal>();

			// Fortification signals
			FortificationModelUpdatedSignal = injectionBinder.GetInstance<com.elroria.warlands.gameplay.location.signals.fortification.FortificationModelUpdatedSignal>();
			// The field's type is written without a namespace while the GetInstance call names the
			// fortification namespace; both must resolve to the same type for this assignment to
			// compile.
			UpdateFortificationSignal = injectionBinder.GetInstance<com.elroria.warlands.gameplay.location.signals.fortification.UpdateFortificationSignal>();
			FortificationChangedSignal = injectionBinder.GetInstance<FortificationChangedSignal>();

			SendServerMessageSignal = injectionBinder.GetInstance<SendServerMessageSignal>();
			MoveBuildingSignal = injectionBinder.GetInstance<MoveBuildingSignal>();
			BuildingChangedSignal = injectionBinder.GetInstance<BuildingChangedSignal>();
			SelectionServerResponseArrivedSignal = injectionBinder.GetInstance<SelectionServerResponseArrivedSignal>();

			StartPlaceMentModeSignal = injectionBinder.GetInstance<StartPlaceMentModeSignal>();
			OpenPanelSignal = injectionBinder.GetInstance<OpenPanelSignal>();
			ClosePanelSignal = injectionBinder.GetInstance<ClosePanelSignal>();
			ConfirmBuildingPlacementSignal = injectionBinder.GetInstance<ConfirmBuildingPlacementSignal>();
			BuyBuildingSignal = injectionBinder.GetInstance<BuyBuildingSignal>();
			ShowExpansionArrowsSignal = injectionBinder.GetInstance<ShowExpansionArrowsSignal>();

			LocationCameraMoveToWorldPositionSignal = injectionBinder.GetInstance<com.elroria.warlands.gameplay.location.signals.camera.LocationCameraMoveToWorldPositionSignal>();
			LocationCameraMoveToBuildingSignal = injectionBinder.GetInstance<LocationCameraMoveToBuildingSignal>();

			HideExpansionArrowsSignal = injectionBinder.GetInstance<HideExpansionArrowsSignal>();
			AddExpansionRequestSignal = injectionBinder.GetInstance<com.elroria.warlands.gameplay.location.signals.request.AddExpansionRequestSignal>();
			FactionChangeResponseSignal = injectionBinder.GetInstance<FactionChangeResponseSignal>();
			ConstructionFinishedSignal = injectionBinder.GetInstance<ConstructionFinishedSignal>();
			SelectBuildingSignal = injectionBinder.GetInstance<SelectBuildingSignal>();

			GetBuildingGOsByXmlNameSignal = injectionBinder.GetInstance<GetBuildingGOsByXmlNameSignal>();
			CookieClickerTapSignal = injectionBinder.GetInstance<CookieClickerTapSignal>();
			LoadSceneSignal = injectionBinder.GetInstance<LoadSceneSignal>();
			SwitchCameraControlSignal = injectionBinder.GetInstance<SwitchCameraControlSignal>();

			// Not a signal, but resolved here, so it is already set when InitModels and
			// CreateManager run.
			BuildingDataProvider = injectionBinder.GetInstance<BuildingDataProvider>();

			// Also resolved during signal setup; exposed through the public-setter property
			// declared above.
			GameCameraProviderReader = injectionBinder.GetInstance<IGameCameraProviderReader>();

			SetSelectedBuildingSignal = injectionBinder.GetInstance<SetSelectedBuildingSignal>();

			OpenDialogSignal = injectionBinder.GetInstance<OpenDialogSignal>();

			BuildingsInitializedSignal = injectionBinder.GetInstance<BuildingsInitializedSignal>();
			// This is the signal documented on its field as fired when a building is tapped.
			BuildingTabbedSignal = injectionBinder.GetInstance<BuildingTabbedSignal>();
			BuildingMovedSignal = injectionBinder.GetInstance<BuildingMovedSignal>();

			UpdateProgressEntrySignal = injectionBinder.GetInstance<UpdateProgressEntrySignal>();

			// player
			PlayerLeveledUpSignal = injectionBinder.GetInstance<PlayerLeveledUpSignal>();

			// UI signals
			ChangeOptionForUpgradeArrowsSignal = injectionBinder.GetInstance<ChangeOptionForUpgradeArrowsSignal>();
		}

		private void InitModels()
		{
			// GameEntityModelReader must be set before any area property or CurrentFaction is
			// read, since all of them go through it.
			GameEntityModelReader = injectionBinder.GetInstance<IGameEntityModelReader>();
			DeviceInfoModel = injectionBinder.GetInstance<IDeviceInfoModel>();
			CookieClickerModel = injectionBinder.GetInstance<ICookieClickerLocationDataModel>();
			GameEntityModelReader = injectionBinder.GetInstance<IGameEntityModelReader>();
			FactionsModel = injectionBinder.GetInstance<FactionsModel>();
			CastleModel = injectionBinder.GetInstance<ICastleModelReader>();
			RestrictionProvider = injectionBinder.GetInstance<FeatureRestrictionProvider>();
			SceneModel = injectionBinder.GetInstance<ISceneModelReader>();
			// FindObjectOfType searches the scene rather than the binder and returns the first
			// match it finds, or null if there is none.
			SpecialEventViewController = FindObjectOfType<SpecialEventViewController>();
			BalancingXmlModel = injectionBinder.GetInstance<BalancingXmlModel>();
			AccountPrefsController = injectionBinder.GetInstance<AccountPrefsController>();
		}

		private void CreateManager()
		{
			// Each manager gets its own new GameObject named for display in the hierarchy;
			// parenting it under this transform means destroying this object also destroys the
			// managers.
			BuildingLocationGoManager = new GameObject("Building Manager").AddComponent<BuildingLocationGOManager>();
			BuildingLocationGoManager.transform.parent = transform;

			// SetParent(transform) behaves like assigning transform.parent here, since both keep
			// the world position.
			PeopleGoManager = new GameObject("People Manager").AddComponent<PeopleGOManager>();
			PeopleGoManager.transform.SetParent(transform);

			FortificationGoManager = new GameObject("Fortification Manager").AddComponent<FortificationGOManager>();
			FortificationGoManager.transform.parent = transform;

			ExpansionGoManager = new GameObject("Expansion Manager").AddComponent<com.elroria.warlands.gameplay.location.components.expansion.ExpansionGOManager>();
			ExpansionGoManager.transform.parent = transform;

			// The GameObject is named "Selection Manager" while its component is
			// BuildingInteractionGoManager; only the component type matters to the property.
			BuildingInteractionGoManager = new GameObject("Selection Manager").AddComponent<BuildingInteractionGoManager>();
			BuildingInteractionGoManager.transform.parent = transform;
		}

		/// <summary>
		/// Casts the own faction's entity ID straight to FactionEnum. For example, an ID of 2
		/// becomes (FactionEnum)2. The cast does not validate, so an ID with no matching enum
		/// member yields an unnamed enum value instead of an error.
		/// </summary>
		public FactionEnum CurrentFaction()
		{
			return (FactionEnum)GameEntityModelReader.OwnFaction.GameEntityToken.EntityId;
		}
	}
}
