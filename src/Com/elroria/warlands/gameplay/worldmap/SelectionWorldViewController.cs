/*
 * Handles tile selection on the world map. A tap is raycast into the scene and turned into a hex
 * coordinate; it then opens the ring menu panel, moves a marker over the tile and moves the camera
 * there. SelectWorldMapTileSignal runs the same steps from code, without the tap checks or the
 * hide toggle. Start spawns one marker hidden, every selection reuses it and OnDestroy destroys
 * it. WorldMapObjectModel.LastCoordinatesClicked holds the last selected tile and decides whether
 * a repeated tap hides the marker.
 */
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.input;
using com.elroria.warlands.restriction;
using com.elroria.warlands.uiSystem;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
	using com.elroria.warlands.utils.helpers;

	public class SelectionWorldViewController : AViewController
	{
		[SerializeField] private FakeWorldmapViewController fakeWorldmapController;

		[SerializeField]
		[Header("Selection controller")]
		private GameObject selectedTileMarker;
		private Transform selectionIndicator;
		[SerializeField] private Vector3 selectionTileOffset = new Vector3(0, 5, 0);

		[Inject] public WorldMapObjectModel WorldMapObjectModel { private get; set; }

		[Inject] public IInputManager InputManager { private get; set; }

		[Inject] public OpenPanelSignal OpenPanelSignal { private get; set; }

		[Inject] public MoveWorldMapCameraToPositionSignal MoveWorldMapCameraToPositionSignal { private get; set; }

		[Inject] public TileSelectedSignal TileSelectedSignal { private get; set; }

		[Inject] public FeatureRestrictionProvider FeatureRestrictionProvider { private get; set; }

		[Inject] public SelectWorldMapTileSignal SelectWorldMapTileSignal { private get; set; }

		protected override void Start()
		{
			base.Start();

			// Setup input for worldmap
			InputManager.AddAction(
				ActionSet.WorldmapDefault,
				Touches.SimpleTap,
				Select);
			InputManager.SetDirty();
			InputManager.State = InputManagerState.WorldMapDefault;
			// Because the marker starts hidden, a first tap on tile zero still selects it rather
			// than hiding the marker.
			this.WorldMapObjectModel.LastCoordinatesClicked = IntVector2.zero;

			SpawnIndicator();
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			DestroyIndicator();
		}

		/// <summary>
		/// Called after the mediator was initialized. Register here to activatable signals.
		/// </summary>
		protected override void OnSignalsRegister()
		{
			SelectWorldMapTileSignal.AddListener(OnSelectWorldMapTile);
		}

		/// <summary>
		/// Called after the mediator was initialized. Register here to delegates.
		/// </summary>
		protected override void OnDelegatesRegister()
		{
		}

		/// <summary>
		/// Called before the mediator is deactivated. Remove all delegates.
		/// </summary>
		protected override void OnDelegatesRemove()
		{
		}

		/// <summary>
		/// Called before the mediator is deactivated. Remove all signals.
		/// </summary>
		protected override void OnSignalsRemove()
		{
			SelectWorldMapTileSignal.RemoveListener(OnSelectWorldMapTile);
		}

		private void OnSelectWorldMapTile(IntVector2 position)
		{
			// Unlike Select, this always shows the marker and dispatches TileSelectedSignal, even
			// when the same tile is already selected.
			OpenPanelSignal.Dispatch(
				new OpenPanelVO(
					new ScreenIdentifier("WorldMapRingMenuPanel", "Default"),
					new WorldMapRingMenuPanelProperties { SelectedPosition = position },
					PanelLayerEnum.WorldAnchoredPanels));

			WorldMapObjectModel.LastCoordinatesClicked = position;
			MoveIndicatorTo(position);

			TileSelectedSignal.Dispatch(position);
			MoveWorldMapCameraToPositionSignal.Dispatch(position);
		}

		private void SpawnIndicator()
		{
			if (selectionIndicator == null)
			{
				GameObject go = Instantiate(selectedTileMarker);
				selectionIndicator = go.transform;
				// Without the worldPositionStays argument, the marker keeps its world position
				// when parented to this controller.
				selectionIndicator.SetParent(transform);

				HideIndicator();
			}
		}

		private void DestroyIndicator()
		{
			if (selectionIndicator != null)
			{
				Destroy(selectionIndicator.gameObject);
			}
		}

		private void MoveIndicatorTo(IntVector2 worldCoordinate)
		{
			selectionIndicator.gameObject.SetActive(true);
			var pos = WorldMapHelper.HexCoordinateToUnityPosition(worldCoordinate, TilePositionType.Center);
			// The marker sits at the hex center raised by selectionTileOffset, by default 5 units
			// along y.
			selectionIndicator.position = pos + selectionTileOffset;
		}

		private void HideIndicator()
		{
			selectionIndicator.gameObject.SetActive(false);
		}

		private void Select(Gesture gesture)
		{
			// Only the first finger counts, and nothing happens without a main camera.
			if (gesture == null || Camera.main == null || gesture.fingerIndex != 0)
			{
				return;
			}

			Ray ray = Camera.main.ScreenPointToRay(gesture.position);
			RaycastHit hit;

			// Taps that hit no collider are ignored.
			if (Physics.Raycast(ray, out hit))
			{
				var clickedPos = hit.point;
				var clickedCoordinates = GetClickedCoordinates(clickedPos, hit);

				// While the FakeWorldmap feature is restricted, only tiles the fake world map
				// controller reports as interactable get through.
				if (FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.FakeWorldmap) && !CheckTutorialTileValidity(clickedCoordinates))
				{
					return;
				}

				// The ring menu opens on every accepted tap, including one that hides the marker.
				OpenPanelSignal.Dispatch(
					new OpenPanelVO(
						new ScreenIdentifier("WorldMapRingMenuPanel", "Default"),
						new WorldMapRingMenuPanelProperties { SelectedPosition = clickedCoordinates },
						PanelLayerEnum.WorldAnchoredPanels));

				// Tapping the already marked tile again hides the marker. While FakeWorldmap is
				// restricted, this toggle is skipped and the tile is selected again.
				if (selectionIndicator.gameObject.activeSelf
					&& WorldMapObjectModel.LastCoordinatesClicked == clickedCoordinates
					&& !FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.FakeWorldmap))
				{
					HideIndicator();
				}
				else
				{
					WorldMapObjectModel.LastCoordinatesClicked = clickedCoordinates;
					MoveIndicatorTo(clickedCoordinates);
					TileSelectedSignal.Dispatch(clickedCoordinates);
				}

				// The camera moves to the tapped tile in both branches.
				MoveWorldMapCameraToPositionSignal.Dispatch(clickedCoordinates);
			}
		}

		private bool CheckTutorialTileValidity(IntVector2 clickedCoordinates)
		{
			return fakeWorldmapController.IsTileInteractable(clickedCoordinates);
		}
		
		// Retrieve coordinates either from a collider that's on a tile gameobject, or convert the clicked position on the worldmap
		// to a hex coordinate
		private IntVector2 GetClickedCoordinates(Vector3 clickedPos, RaycastHit hit)
		{
			IntVector2 clickedCoordinates = WorldMapHelper.UnityPositionToHexCoordinate(clickedPos);
			TerrainObjectComponent tileObject = hit.collider.gameObject.GetComponent<TerrainObjectComponent>();

			if (tileObject != null)
			{
				clickedCoordinates = tileObject.Coordinates;
			}
			return clickedCoordinates;
		}
	}
}
