/*
 * Abstract base for world map object managers. It reads every shared model, signal and service
 * through the WorldMapViewEntryPoint component on the hierarchy root, which it looks up on first
 * use and caches. Start runs one DoUpdate for the current visible rect before adding listeners.
 * OnDestroy resets the camera status model before removing them. Subclasses override DoUpdate and
 * the listener hooks.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.cameras.view;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.input;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
	public abstract class AWorldMapGOManager : MonoBehaviour, IWorldMapGOManager
	{
		private WorldMapViewEntryPoint entryPoint;
		public WorldMapViewEntryPoint EntryPoint
		{
			get
			{
				// If the root has no such component, the field stays null and the lookup repeats
				// on every access.
				if (entryPoint == null)
				{
					entryPoint = transform.root.GetComponent<WorldMapViewEntryPoint>();
				}
				return entryPoint;
			}
		}

		public IHeroModelReader HeroModel { get { return EntryPoint.HeroModel; } }

		public IGameEntityModelReader GameEntityModelReader { get { return EntryPoint.GameEntityModelReader; } }

		public BalancingXmlModel BalancingXmlModel { get { return EntryPoint.BalancingXmlModel; } }

		public IGameCameraProviderReader GameCameraProviderReader { get { return EntryPoint.GameCameraProviderReader; } }

		public ITerrainDataModelReader TerrainDataModel { get { return EntryPoint.TerrainDataModel; } }

		/// <summary>
		/// This property and ToggleFogOfWarSignal return null when no entry point is found; the
		/// other properties dereference it directly.
		/// </summary>
		public IWorldMapCameraStatusModelReader WorldMapCameraStatusModel { get { return EntryPoint != null ? EntryPoint.WorldMapCameraStatusModel : null; } }

		public HeightMapTerrainWorldMapGOManager TerrainWorldMapGOManager { get { return EntryPoint.HeightMapTerrainWorldMapGOManager; } }

		public IInputManager InputManager { get { return EntryPoint.InputManager; } }

		public MovementStartNetworkRequestSignal MovementStartNetworkRequestSignal { get { return EntryPoint.MovementStartNetworkRequestSignal; } }

		public ToggleFogOfWarSignal ToggleFogOfWarSignal { get { return EntryPoint != null ? EntryPoint.ToggleFogOfWarSignal : null; } }

		protected virtual void AddListeners()
		{
		}

		protected virtual void RemoveListeners()
		{
		}

		protected virtual void Awake()
		{
		}

		protected virtual void Start()
		{
			// Because DoUpdate runs before AddListeners, subclasses get one update for the visible
			// area before any listener callback.
			DoUpdate(WorldMapCameraStatusModel.VisibleRect);
			AddListeners();
		}

		protected virtual void OnDestroy()
		{
			WorldMapCameraStatusModel.ResetModel();
			RemoveListeners();
		}

		public virtual void DoUpdate(Rect visibleRect)
		{
		}

		public void SetParent(Transform parentTransform)
		{
			// Assigning the parent directly keeps the object's world position.
			transform.parent = parentTransform;
		}
	}
}
