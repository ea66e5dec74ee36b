/*
 * Brings up the location scene in stages: LoadServerData asks the server for finished-quest info
 * and fires the startup signals, and LoadAssetBundles preloads the HUD prefabs before signalling
 * that assets are ready. InitGameObjects then builds the view entry point, opens HUD panels
 * according to whether the active area is the player's own, starts the tutorial state machine and
 * shows a queued dialog. DestroyScene closes the location-specific panels. The isStartup flag is
 * shared by these methods and stays true until the first InitGameObjects run ends, so the startup
 * tracking events, startup-only panels, alliance chat and back-button restriction happen once per
 * controller instance.
 */
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.chat.controller.signals;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.components.buildings;
using com.elroria.warlands.gameplay.notifications.signal;
using com.elroria.warlands.gameplay.happiness;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.restriction;
using com.elroria.warlands.scenes.controller;
using com.elroria.warlands.scenes.model;
using com.elroria.warlands.scenes.signal;
using com.elroria.warlands.tracking.signal;
using com.elroria.warlands.tutorial;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils;
using com.elroria.warlands.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Quest;
using com.elroria.warlands.fileLoading.model.assetBundles;
using com.elroria.warlands.uiWidgets.UIHelpers;
using strange.extensions.injector.api;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.controller
{
	public class LocationSceneController : ISceneController
	{
		[Inject]
		public TutorialFSMManager TutorialFSMManager { private get; set; }
		[Inject]
		public IInjectionBinder InjectionBinder { private get; set; }
		[Inject]
		public ISceneModelReader SceneModel { private get; set; }
		[Inject]
		public DialogModel DialogModel { private get; set; }
		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }
		[Inject]
		public AssetBundleModel AssetBundleModel { private get; set; }
		[Inject]
		public FeatureRestrictionProvider RestrictionProvider { private get; set; }
		[Inject]
		public BuildingDataProvider BuildingDataProvider { private get; set; }
		[Inject]
		public OpenPanelSignal OpenPanelSignal { private get; set; }
		[Inject]
		public ClosePanelSignal ClosePanelSignal { private get; set; }
		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }
		[Inject]
		public SceneInitServerDataIsLoadedSignal SceneInitServerDataIsLoadedSignal { private get; set; }
		[Inject]
		public SceneInitAssetBundlesAreLoadedSignal SceneInitAssetBundlesAreLoadedSignal { private get; set; }
		[Inject]
		public SetUpStartUpNotificationsSignal SetUpStartUpNotificationsSignal { private get; set; }
		[Inject]
		public CreateAllianceChatSignal CreateAllianceChatSignal { private get; set; }
		[Inject]
		public DialogAddedToModelSignal DialogAddedToModelSignal { private get; set; }
		[Inject]
		public TrackFirstInstanceEventSignal TrackFirstInstanceEventSignal { private get; set; }
		[Inject]
		public CheckPlayerNameForceDialogSignal CheckPlayerNameForceDialogSignal { private get; set; }
		[Inject]
		public CheckSaveAccountHintSignal CheckSaveAccountHintSignal { private get; set; }
		[Inject]
		public UpdateHappinessSignal UpdateHappinessSignal { private get; set; }

		/// <summary>
		/// Rebuilt from scratch on each LoadAssetBundles call that does not return early; holds the
		/// prefab names to preload.
		/// </summary>
		private AssetPreloadingQueue<GameObject> assetQueue;
		/// <summary>
		/// Created in PreloadSpriteAssets; SpriteAssetsLoaded runs once it finishes loading.
		/// </summary>
		private AssetPreloadingQueue<Sprite> spriteQueue;
		/// <summary>
		/// Read by LoadAssetBundles, SpriteAssetsLoaded and InitGameObjects, and cleared only at
		/// the end of the first InitGameObjects.
		/// </summary>
		private bool isStartup = true;

		public LocationSceneController()
		{
		}

		public void LoadServerData(KingdomType kingdomType)
		{
			// The quest request goes out with a Lock-type lock condition, and the startup signals
			// are dispatched right after it within the same call.
			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.FinishedQuestsInfo, new RequestFinishedQuestsInfoNetwork(), new LockConditionVO(GameLockBehaviourType.Lock));
			SetUpStartUpNotificationsSignal.Dispatch();
			SceneInitServerDataIsLoadedSignal.Dispatch();
			CheckPlayerNameForceDialogSignal.Dispatch(RestrictableFeature.ForcePlayerRenameDialog);
			CheckSaveAccountHintSignal.Dispatch(RestrictableFeature.SaveAccountHint);
			UpdateHappinessSignal.Dispatch();
		}
		
		public void LoadAssetBundles()
		{
			// The presence of the bundle holding BottomMenuPanel decides the whole path. If it is
			// available, no preloading happens, assetQueue is not rebuilt and neither tracking
			// event fires.
			if (AssetBundleModel.AssetBundleIsAvailable(AssetBundleModel.GetAssetBundleNameWhereAssetIs("BottomMenuPanel")))
			{
				SceneInitAssetBundlesAreLoadedSignal.Dispatch();
				return;
			}

			if (isStartup)
			{
				TrackFirstInstanceEventSignal.Dispatch("ASSETS_PRELOADING_START");
			}

			// The += operator on the queue appends an asset name. The two optional entries below
			// come first, then the HUD list from PreloadUI.
			assetQueue = new AssetPreloadingQueue<GameObject>();
			
			// The same null check is repeated in AssetsLoaded, so SpriteProvider is both preloaded
			// and instantiated only while no instance exists.
			if (Singleton<SpriteProvider>.Instance == null)
			{
				assetQueue += "SpriteProvider";
			}

			if (!CanvasView.Instance.TutorialLayerRegistered)
			{
				assetQueue += "TutorialLayer";
			}
			
			PreloadUI();
			
			// AssetsLoaded is the completion callback for the prefab queue.
			assetQueue.LoadAll(AssetsLoaded);
		}
		
		/// <summary>
		/// These names match the panels opened in InitGameObjects, except ToolPanel, VisitTopPanel
		/// and AllianceHelpPanel.
		/// </summary>
		private void PreloadUI() {
			assetQueue += "BottomMenuPanel";
			assetQueue += "QuestBookPanel";
			assetQueue += "AttackWarningButtonPanel";
			assetQueue += "PrimeTimePanel";
			assetQueue += "ResourcesPanel";
			assetQueue += "TaxCollectionWidgetPanel";
			assetQueue += "TimeMissionStatusPanel";
			assetQueue += "HeroCavePanel";
			assetQueue += "HUDProductionPanel";
			assetQueue += "PlayerTopPanel";
			assetQueue += "TopBarPanel";
			assetQueue += "AttackWarningToastPanel";
			assetQueue += "ScreenOverlays";
			assetQueue += "ToastPanel";
		}

		/// <summary>
		/// The two existence checks are repeated from LoadAssetBundles. Sprite preloading starts at
		/// once and does not wait for the GetAsset callbacks to instantiate anything.
		/// </summary>
		private void AssetsLoaded(AssetLoadingQueue<GameObject> queue)
		{
			if (Singleton<SpriteProvider>.Instance == null)
			{
				AssetProvider.Instance.GetAsset<GameObject>("SpriteProvider", InstanceAsset);
			}

			if (!CanvasView.Instance.TutorialLayerRegistered)
			{
				AssetProvider.Instance.GetAsset<GameObject>("TutorialLayer", InstanceAsset);
			}
			
			PreloadSpriteAssets();
		}
		
		/// <summary>
		/// Clones the loaded prefab into the scene and does not keep the new instance.
		/// </summary>
		private void InstanceAsset(GameObject asset)
		{
			Object.Instantiate(asset);
		}
		
		private void PreloadSpriteAssets()
		{
			spriteQueue = new AssetPreloadingQueue<Sprite>();
			
			spriteQueue.LoadAll(SpriteAssetsLoaded);
		}

		private void SpriteAssetsLoaded(AssetLoadingQueue<Sprite> queue)
		{
			// Pairs with the start event in LoadAssetBundles, and fires only on the startup pass
			// that did not return early.
			if (isStartup)
			{
				TrackFirstInstanceEventSignal.Dispatch("ASSETS_PRELOADING_END");
			}

			SceneInitAssetBundlesAreLoadedSignal.Dispatch();
			
			// The second queue's LoadAll gets a null callback after the loaded signal has already
			// gone out, so scene initialisation does not wait for it.
			AssetPreloadingQueue<GameObject> prefabAssetPipeline = new AssetPreloadingQueue<GameObject>();
			
			prefabAssetPipeline.LoadAll(null);
		}

		public void InitGameObjects()
		{
			// A new GameObject carries LocationViewEntryPoint, which receives the injection binder
			// for the view side.
			GameObject gameObject = new GameObject("EntryPoint");
			LocationViewEntryPoint locationViewEntryPoint = gameObject.AddComponent<LocationViewEntryPoint>();
			locationViewEntryPoint.Init(InjectionBinder);

			// Chooses between the own-location HUD and the visiting HUD below.
			bool isOwnEntity = InjectionBinder.GetInstance<IGameEntityModelReader>().ActiveArea.IsOwnEntity;

			// DestroyScene never closes these startup panels, so they stay open across later scene
			// loads.
			if (isStartup)
			{
				OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("ToolPanel", "Default"), PanelLayerEnum.ToolPanel));

				OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("BottomMenuPanel", "Default"), PanelLayerEnum.HUDPanels));
				OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("QuestBookPanel", "Default"), PanelLayerEnum.HUDPanels));
				OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("AttackWarningButtonPanel", "Default"), PanelLayerEnum.HUDPanels));
				OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("PrimeTimePanel", "Default"), PanelLayerEnum.HUDPanels));

				OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("ToastPanel", "Default"), PanelLayerEnum.PriorityPanels));

				CreateAllianceChatSignal.Dispatch();
			}

			if (isOwnEntity)
			{
				OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("ResourcesPanel", "Default"), PanelLayerEnum.ResourcePanel));
				OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("TaxCollectionWidgetPanel", "Default"), PanelLayerEnum.WorldAnchoredPanels));
				OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("TimeMissionStatusPanel", "Default"), PanelLayerEnum.WorldAnchoredPanels));
				OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("HeroCavePanel", "Default"), PanelLayerEnum.WorldAnchoredPanels));
				OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("HUDProductionPanel", "Default"), PanelLayerEnum.HUDPanels));
				OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("PlayerTopPanel", "Default"), PanelLayerEnum.HUDPanels));
				OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("TopBarPanel", "Default"), PanelLayerEnum.HUDPanels));
			}
			else
			{
				// ResourcesPanel is closed here because DestroyScene does not close it, so it can
				// remain from an earlier visit to the player's own location.
				OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("VisitTopPanel", "Default"), PanelLayerEnum.HUDPanels));
				ClosePanelSignal.Dispatch(new ScreenIdentifier("ResourcesPanel", "Default"));
			}

			// These panels are opened on every run, whether or not the area is the player's own.
			OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("AllianceHelpPanel", "Default"), PanelLayerEnum.HUDPanels));
			OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("AttackWarningToastPanel", "Default"), PanelLayerEnum.HUDPanels));
			OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("AttackWarningToastPanel", "Default"), PanelLayerEnum.HUDPanels));
			OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("ScreenOverlays", "Default"), PanelLayerEnum.WorldAnchoredPanels));
			
			// Cleared only after every startup branch above has run, so later LoadAssetBundles
			// calls skip the tracking events and later InitGameObjects calls skip the startup
			// panels.
			if (isStartup)
			{
				isStartup = false;
				RestrictionProvider.SetCustomRestriction(RestrictableFeature.AndroidBackButton, false);
			}

			// Starts the tutorial state machine only after all HUD panels for this pass have been
			// requested.
			TutorialFSMManager.Start();
			
			OpenQueuedLocationDialogs();
		}
		
		private void OpenQueuedLocationDialogs()
		{
			// Opens at most one dialog, and only when none is current and the queue for the
			// current scene mode is not empty. The dialog is marked current before the signal goes
			// out.
			if(DialogModel.CurrentDialog == null && DialogModel.HasDialogsInQueue(SceneModel.SceneMode))
			{
				OpenDialogVO dialog = DialogModel.GetNextDialog(SceneModel.SceneMode);
				DialogModel.SetCurrentDialog(dialog);
				DialogAddedToModelSignal.Dispatch(dialog);
			}
		}

		public void DestroyScene()
		{
			// Closes both the own-location panels and VisitTopPanel regardless of which HUD was
			// opened; startup panels, ResourcesPanel, AllianceHelpPanel, AttackWarningToastPanel
			// and ScreenOverlays stay open.
			ClosePanelSignal.Dispatch(new ScreenIdentifier("TaxCollectionWidgetPanel", "Default"));
			ClosePanelSignal.Dispatch(new ScreenIdentifier("TimeMissionStatusPanel", "Default"));
			ClosePanelSignal.Dispatch(new ScreenIdentifier("HeroCavePanel", "Default"));
			ClosePanelSignal.Dispatch(new ScreenIdentifier("HUDProductionPanel", "Default"));
			ClosePanelSignal.Dispatch(new ScreenIdentifier("PlayerTopPanel", "Default"));
			ClosePanelSignal.Dispatch(new ScreenIdentifier("TopBarPanel", "Default"));
			ClosePanelSignal.Dispatch(new ScreenIdentifier("VisitTopPanel", "Default"));

			ClosePanelSignal.Dispatch(new ScreenIdentifier("LocationProductionBarPanel", "Default"));
			ClosePanelSignal.Dispatch(new ScreenIdentifier("LocationRingMenuPanel", "Default"));
		}
	}
}
