using com.elroria.warlands.assetprovider;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.scenes.controller;
using com.elroria.warlands.scenes.signal;
using com.elroria.warlands.utils.helpers;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Worldmap;
using strange.extensions.injector.api;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
	/// <summary>
	/// Scene controller for the world map of a kingdom. Init runs as LoadServerData (the first view,
	/// whose reply fills the world map's models and signals that the server data is loaded), then
	/// LoadAssetBundles (the panels' assets), then, once the world-map scene with its objects is
	/// loaded, InitGameObjects (the entry point with its managers, the camera on the own castle, and
	/// the world map's panels).
	/// DestroyScene closes those panels and destroys the entry point, so the map can be entered
	/// again.
	/// </summary>
	public class WorldMapSceneController : ISceneController
	{
		[Inject]
		public IInjectionBinder InjectionBinder { private get; set; }
		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }
		[Inject]
		public SceneInitAssetBundlesAreLoadedSignal SceneInitAssetBundlesAreLoadedSignal { private get; set; }
		[Inject]
		public OpenPanelSignal OpenPanelSignal { private get; set; }
		[Inject]
		public ClosePanelSignal ClosePanelSignal { private get; set; }
		[Inject]
		public MoveWorldMapCameraToPositionSignal MoveWorldMapCameraToPositionSignal { private get; set; }
		[Inject]
		public ICastleModelReader CastleModel { private get; set; }

		[Inject]
		public WorldMapCameraStatusModel CameraStatusModel { private get; set; }
		[Inject]
		public IGameEntityModelReader GameEntityModel { private get; set; }

		/// <summary>
		/// The panels of the world map, with their layers; their assets are preloaded, they open in
		/// InitGameObjects and close in DestroyScene.
		/// </summary>
		private static readonly OpenPanelVO[] Panels =
		{
			new OpenPanelVO(new ScreenIdentifier("WorldMapObjectPanel", "Default"), PanelLayerEnum.WorldAnchoredPanels),
			new OpenPanelVO(new ScreenIdentifier("LootBubblePanel", "Default"), PanelLayerEnum.WorldAnchoredPanels),
			new OpenPanelVO(new ScreenIdentifier("WorldMapIndicatorPanel", "Default"), PanelLayerEnum.HUDPanels),
			new OpenPanelVO(new ScreenIdentifier("HUDProductionPanel", "Default"), PanelLayerEnum.HUDPanels)
		};

		private AssetPreloadingQueue<GameObject> assetQueue;
		private WorldMapViewEntryPoint entryPoint;

		public void LoadServerData(KingdomType kingdomType)
		{
			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.WorldMapFirstView,
				new RequestWorldMapFirstViewNetwork { MapId = (int)kingdomType }, new LockConditionVO(GameLockBehaviourType.Lock));
		}

		public void LoadAssetBundles()
		{
			assetQueue = new AssetPreloadingQueue<GameObject>();
			foreach (OpenPanelVO panel in Panels)
			{
				assetQueue += panel.Id.AssetId;
			}
			assetQueue += "WorldMapRingMenuPanel";
			assetQueue.LoadAll(AssetsLoaded);
		}

		private void AssetsLoaded(AssetLoadingQueue<GameObject> queue)
		{
			SceneInitAssetBundlesAreLoadedSignal.Dispatch();
		}

		public void InitGameObjects()
		{
			entryPoint = new GameObject("EntryPoint").AddComponent<WorldMapViewEntryPoint>();
			entryPoint.Initialize(InjectionBinder);
			// The map opens on the own castle, where the first view asked for the objects around, or
			// where a jump to a position from outside the map asked for (once).
			IntVector2 entry = CameraStatusModel.EntryCameraPosition;
			CameraStatusModel.EntryCameraPosition = default(IntVector2);
			MoveWorldMapCameraToPositionSignal.Dispatch(entry != default(IntVector2) ? entry : CastleModel.GetWorldObject(GameEntityModel.OwnActiveArea.KingdomType, GameEntityModel.OwnActiveArea.GameEntityToken.EntityId).Position);

			foreach (OpenPanelVO panel in Panels)
			{
				OpenPanelSignal.Dispatch(panel);
			}
		}

		public void DestroyScene()
		{
			foreach (OpenPanelVO panel in Panels)
			{
				ClosePanelSignal.Dispatch(panel.Id);
			}
			ClosePanelSignal.Dispatch(new ScreenIdentifier("WorldMapRingMenuPanel", "Default"));

			if (entryPoint != null)
			{
				Object.Destroy(entryPoint.gameObject);
				entryPoint = null;
			}
		}
	}
}
