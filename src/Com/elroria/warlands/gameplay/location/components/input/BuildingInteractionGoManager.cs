/*
 * Handles taps, long taps and drags on buildings in a location view. It selects a building and
 * opens its ring menu, moves it on the grid through a temporary ghost copy, and places new
 * buildings through a placement panel. Start registers the gesture handlers and signal listeners,
 * and OnDestroy removes the listeners and resets the input state. A tap goes through GetTarget
 * (colliders first, then the grid cell) into SelectBuilding. A drag runs StartMove, then Move on
 * every touch-down, then EndMove, which either dispatches a move or reopens the placement panel.
 * All of these share selectedBuilding, ghostBuilding, the temporary grid position and the two mode
 * flags.
 */
using com.elroria.warlands.audio.components;
using com.elroria.warlands.audio.enums;
using com.elroria.warlands.audio.vos;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.input;
using com.elroria.warlands.gameplay.location.components.buildings;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.view.camera;
using com.elroria.warlands.gameplay.location.view.enums;
using com.elroria.warlands.gameplay.location.view.UI.placment;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.restriction;
using com.elroria.warlands.ringMenu;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.helpers;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.components.input
{
    public class BuildingInteractionGoManager : ALocationGOManager
	{
		private const string LOCATION_PANNING_AREA = "LocationPanningArea";

		/// <summary>
		/// Assigned in the inspector; when it is left empty, Start falls back to the global game
		/// configuration.
		/// </summary>
		[SerializeField]
		private LocationViewConfiguration locationViewConfiguration;
		/// <summary>
		/// Built in Start as the complement of a single layer bit, so raycasts hit every layer
		/// except the panning area.
		/// </summary>
		private LayerMask raycastMask;

		/// <summary>
		/// The building the handlers act on; null when nothing is selected. It holds the same
		/// reference that GetTarget returns for ghost or covered-cell hits.
		/// </summary>
		private BuildingInteractionVO selectedBuilding;
		/// <summary>
		/// Grid position of the building while it is being dragged; written back to
		/// selectedBuilding only in EndMove.
		/// </summary>
		private IntVector2 selectedBuildingTempPosition;
		/// <summary>
		/// World offset from the touch point to the building pivot, fixed in StartMove so the
		/// building keeps its grab point while following the finger.
		/// </summary>
		private Vector3 buildingPivotToTouchOffset;
		/// <summary>
		/// World point of the last tap, stored by GetTarget and used as the anchor for non-movable
		/// buildings.
		/// </summary>
		private Vector3 rayHitPosition;

		/// <summary>
		/// Instantiated copy shown while placing or moving; null when none exists.
		/// </summary>
		private BuildingInfoComponent ghostBuilding;

		private bool isPlacingNewBuilding;
		private bool moveModeEnabled;
		/// <summary>
		/// Step size in grid cells for snapping and for walking back toward a valid position.
		/// </summary>
		private int placingGridSize;
			
		protected override void Start()
		{
			base.Start();
			// LayerMask.NameToLayer gives a layer index; shifting 1 by it and inverting gives a
			// mask with only that bit cleared.
			raycastMask = ~(1 << LayerMask.NameToLayer(LOCATION_PANNING_AREA));
			if (locationViewConfiguration == null)
			{
				locationViewConfiguration = GameConfigurations.Instance.LocationViewConfiguration;
			}
			// Read once here, so later configuration changes do not affect snapping.
			placingGridSize = locationViewConfiguration.PlacingGridSize;
			InitializeInput();
			EntryPoint.InputManager.SetDirty();

			Addlistener();
			EntryPoint.BuildingsInitializedSignal.Dispatch();
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			// Cleanup runs in this order: close the panel, stop the signals, drop the selection,
			// then return input to the default castle state.
			ClosePlacementPanel();
			RemoveListener();
			selectedBuilding = null;
			SetMoveMode(false);
			EntryPoint.InputManager.State = InputManagerState.CastleViewDefault;
		}

		private void Addlistener()
		{
			EntryPoint.SelectionServerResponseArrivedSignal.AddListener(OnServerResponseArrived);
			EntryPoint.StartPlaceMentModeSignal.AddListener(OnStartBuildingPlacement);
			EntryPoint.ConfirmBuildingPlacementSignal.AddListener(OnPlacementConfirmed);
			EntryPoint.BuildingChangedSignal.AddListener(OnBuildingChanged);
			EntryPoint.BuildingPlacedSignal.AddListener(OnBuildingPlaced);
			EntryPoint.SelectBuildingSignal.AddListener(OnBuildingSelected);
		}

		private void RemoveListener()
		{
			EntryPoint.StartPlaceMentModeSignal.RemoveListener(OnStartBuildingPlacement);
			EntryPoint.SelectionServerResponseArrivedSignal.RemoveListener(OnServerResponseArrived);
			EntryPoint.ConfirmBuildingPlacementSignal.RemoveListener(OnPlacementConfirmed);
			EntryPoint.BuildingChangedSignal.RemoveListener(OnBuildingChanged);
			EntryPoint.BuildingPlacedSignal.RemoveListener(OnBuildingPlaced);
			EntryPoint.SelectBuildingSignal.RemoveListener(OnBuildingSelected);
		}

		private void InitializeInput()
		{
			// Taps and long taps work with or without a selection. A touch start only begins a
			// move in the selected set, and touch down/up drive the drag in the dragging set.
			EntryPoint.InputManager.AddAction(ActionSet.SelectionViewManagerDefault, Touches.SimpleTap, HandleTap);
			EntryPoint.InputManager.AddAction(ActionSet.SelectionViewManagerDefault, Touches.LongTap, HandleLongTap);

			EntryPoint.InputManager.AddAction(ActionSet.SelectionViewManagerSelected, Touches.SimpleTap, HandleTap);
			EntryPoint.InputManager.AddAction(ActionSet.SelectionViewManagerSelected, Touches.LongTap, HandleLongTap);
			EntryPoint.InputManager.AddAction(ActionSet.SelectionViewManagerSelected, Touches.TouchStart, StartMove);

			EntryPoint.InputManager.AddAction(ActionSet.SelectionViewManagerDragging, Touches.TouchDown, Move);
			EntryPoint.InputManager.AddAction(ActionSet.SelectionViewManagerDragging, Touches.TouchUp, EndMove);
			// A touch-up in the selected set (outside a building drag) reopens whichever panel
			// fits the current mode.
			EntryPoint.InputManager.AddAction(ActionSet.SelectionViewManagerSelected, Touches.TouchUp, CamerMoveEnd);
		}

		private void SetMoveMode(bool moving)
		{
			// Temporary coordinates are cleared and the real building shown again only when
			// leaving move mode with a real building. An ID of -1 marks "no building", as in the
			// token sent on deselect.
			if (!moving && selectedBuilding != null && selectedBuilding.ID > -1)
			{
				selectedBuilding.ClearTempCoords();
				EntryPoint.SetBuildingVisibilitySignal.Dispatch(selectedBuilding.ID, true);
			}

			moveModeEnabled = moving;
		}

		private void OnStartBuildingPlacement(BuildingVO building)
		{
			if(selectedBuilding != null)
			{
				DeselectBuilding();
			}
			// A new construction is wrapped the same way as an existing one. Its ghost is spawned
			// at its coordinates, and move mode is on from the start.
			selectedBuilding = BuildingInteractionVO.FromBuildingVO(building);
			selectedBuildingTempPosition = selectedBuilding.Coordinates;
			EntryPoint.InputManager.State = InputManagerState.CastleViewSelectionActive;
			isPlacingNewBuilding = true;
			AddGhostBuilding();
			SetMoveMode(true);
			SetSelectionType(SelectionType.Approved);
			CloseRingMenu();
			OpenPlacementPanel();
			ShowGrid();
			FocousCameraOnSelection();
		}

		private void FocousCameraOnSelection()
		{
			// Movable buildings are centred by grid coordinate; others use the WorldAnchor chosen
			// in SelectBuilding.
			Vector3 position = selectedBuilding.IsMoveable ? CoordinatesHelper.GridToWorldPosition(selectedBuilding.Coordinates) : selectedBuilding.WorldAnchor;
			EntryPoint.LocationCameraMoveToWorldPositionSignal.Dispatch(position);
		}

		private void OnServerResponseArrived()
		{
			// While a building is being dragged the ghost is kept. Otherwise the ghost is dropped
			// and the real building made visible again.
			if(EntryPoint.InputManager.State != InputManagerState.CastleViewMovingBuilding)
			{
				RemoveGhostBuilding();
				if (selectedBuilding != null)
				{
					EntryPoint.SetBuildingVisibilitySignal.Dispatch(selectedBuilding.ID, true);
				}
			}
		}
		/// <summary>
		/// didPlace is false when placement is cancelled. The buy signal is sent before the ghost
		/// and the selection are cleared, so it still receives the selected building.
		/// </summary>
		private void OnPlacementConfirmed(bool didPlace)
		{
			if (didPlace)
			{
				EntryPoint.BuyBuildingSignal.Dispatch(selectedBuilding);
			}

			RemoveGhostBuilding();
			
			SetMoveMode(false);
			isPlacingNewBuilding = false;
			
			if(selectedBuilding != null)
			{
				DeselectBuilding();
				CloseRingMenu();
			}
			
			HideGrid();
		}

		private void OnBuildingChanged(BuildingToken token)
		{
			// Only changes to the currently selected building matter. Its data is reloaded from
			// the area entity so the wrapper reflects the new state.
			if (selectedBuilding != null && selectedBuilding.Token == token)
			{
				selectedBuilding = BuildingInteractionVO.FromBuildingVO(EntryPoint.AreaEntity.GetConstruction(token));
				
				// A demolished building is deselected. Otherwise an existing ghost is rebuilt so
				// it matches the changed building data, with the placement sound as feedback.
				if (selectedBuilding.BuildingStatus == BuildingStatus.Demolished)
				{
					DeselectBuilding();

				}
				else if (ghostBuilding != null)
				{
					Singleton<AudioPlayer>.Instance.Play(new AudioClipVO(AudioClipType.BuildingPlacement, AudioGroupType.Sound));
					RemoveGhostBuilding();
					AddGhostBuilding();
				}
			}
		}

		private void OnBuildingPlaced(BuildingVO buildingVo)
		{
			Singleton<AudioPlayer>.Instance.Play(new AudioClipVO(AudioClipType.BuildingScaffoldingStart, AudioGroupType.Sound));
			// The newly placed building becomes the selection with camera focus, and only then is
			// the ghost removed.
			SelectBuilding(BuildingInteractionVO.FromBuildingVO(buildingVo), true);
			RemoveGhostBuilding();
		}

		private void OnBuildingSelected(BuildingVO buildingVo)
		{
			if (selectedBuilding != null)
			{
				DeselectBuilding();
			}
			if (buildingVo != null)
			{
				// fromSignal makes SelectBuilding anchor the menu at the grid position, since no
				// tap position exists for a selection made by signal. The camera is not moved.
				SelectBuilding(BuildingInteractionVO.FromBuildingVO(buildingVo),false, true);
			}
			else
			{
				CloseRingMenu();
			}
		}

		private void DeselectBuilding()
		{
			EntryPoint.InputManager.State = InputManagerState.CastleViewDefault;
			SetMoveMode(false);
			// Token (-1, None) tells listeners that nothing is selected.
			EntryPoint.SetSelectedBuildingSignal.Dispatch(new BuildingToken(-1, ConstructionType.None));
			selectedBuilding = null;
			RemoveGhostBuilding();
			HideGrid();
		}

		private void SelectBuilding(BuildingInteractionVO newSelectedBuilding, bool focusSelction = true, bool fromSignal = false)
		{
			// Selection is ignored in areas the player does not own.
			if(!EntryPoint.GameEntityModelReader.ActiveArea.IsOwnEntity)
			{
				return;
			}
            
			selectedBuilding = newSelectedBuilding;

            // Movable buildings, and selections made by signal, anchor at their grid coordinates.
            // A tapped fixed building anchors at the point recorded by the last GetTarget call.
            if(newSelectedBuilding.IsMoveable || fromSignal)
			{
                selectedBuilding.WorldAnchor = CoordinatesHelper.GridToWorldPosition(selectedBuilding.Coordinates);
			}
			else
			{
                selectedBuilding.WorldAnchor = rayHitPosition;
			}

			selectedBuildingTempPosition = selectedBuilding.Coordinates;
			EntryPoint.InputManager.State = InputManagerState.CastleViewSelectionActive;
			isPlacingNewBuilding = false;

			// Only movable buildings enter move mode; StartMove checks this flag before any drag
			// can begin.
			if (newSelectedBuilding.IsMoveable)
			{
				SetMoveMode(true);
			}
				
			EntryPoint.SetSelectedBuildingSignal.Dispatch(newSelectedBuilding.Token);
			OpenRingMenu();
			if(focusSelction)
			{
				FocousCameraOnSelection();
			}
		}

		private BuildingInteractionVO GetTarget(Vector2 screenPos)
		{
			BuildingInteractionVO building = null;
			// Collider hits are checked first. If none of them maps to a building, the tapped grid
			// cell is looked up instead.
			RaycastHit[] hits = CameraTools.Raycast(GameCameraProviderReader.ActiveGameCamera, screenPos, raycastMask);

			int length = hits.Length;
			if (length > 0)
			{
				building = CheckCollidersForBuilding(length, hits);
			}
			
			if(building == null)
			{
				building = CheckGridForBuilding(screenPos);
			}

			return building;
		}

		private BuildingInteractionVO CheckCollidersForBuilding(int length, RaycastHit[] hits)
		{
			BuildingInteractionVO building = null;
			
			// First pass: any hit on the ghost returns the current selection itself.
			// IsTargetDifferentBuildingVO then sees the same reference, and the selection stays.
			BuildingInfoComponent[] buildingInfos = new BuildingInfoComponent[hits.Length];
			for (int i = 0; i < buildingInfos.Length;i++)
			{
				buildingInfos[i] = hits[i].transform.GetComponentInParent<BuildingInfoComponent>();

				if(ghostBuilding != null && buildingInfos[i] == ghostBuilding)
				{
					return selectedBuilding;
				}
			}

			// Second pass walks hits from last to first and takes the first hit that has a
			// building and is not a keep; index 0 is accepted even when it is a keep. For example,
			// with hits [wall, keep], index 1 is the keep and is skipped, so index 0, the wall, is
			// chosen. With only [keep], the keep is chosen.
			for (int i = length - 1; i >= 0; i--)
			{
				BuildingInfoComponent info = buildingInfos[i];
				
				if (info != null)
				{
					if(i == 0 || !IsKeep(info.BuildingToken))
					{
						building = BuildingInteractionVO.FromBuildingVO(EntryPoint.AreaEntity.GetConstruction(info.BuildingToken));
						// For fixed buildings, the collider's bounds centre becomes the anchor
						// point.
						rayHitPosition = hits[i].collider.bounds.center;
						break;
					}
				}
			}
			return building;
		}

		private BuildingInteractionVO CheckGridForBuilding(Vector2 screenPos)
		{
			BuildingInteractionVO building = null;
			rayHitPosition = RaycastPosition(screenPos);
			IntVector2 position = CoordinatesHelper.WorldToGridPosition(rayHitPosition);

			// A tap on a cell covered by the current selection returns that same reference, so the
			// tap keeps the selection instead of reselecting it.
			if (selectedBuilding != null && selectedBuilding.CoveredCells.Contains(position))
			{
				building = selectedBuilding;
			}
			else
			{
				BuildingInteractionVO buildingVO = BuildingInteractionVO.FromBuildingVO(EntryPoint.BuildingModel.GetConstruction(position));
				if(buildingVO != null)
				{
					building = buildingVO;
				}
			}
			return building;
		}

		private bool IsKeep(BuildingToken buildingToken)
		{
			BuildingVO vo = EntryPoint.AreaEntity.GetConstruction(buildingToken);
			if(vo != null)
			{
				// A building counts as a keep when its lower-cased name contains "keep".
				return vo.Name.ToLower().Contains("keep");
			}
			return false;
		}

		private void HandleTap(Gesture gesture)
		{
			// Only the first finger selects; multi-touch gestures are ignored.
			if (gesture.fingerIndex > 0)
				return;
			DoTap(gesture.position, true);
		}

		private bool IsTargetDifferentBuildingVO(BuildingInteractionVO newSelectedBuilding)
		{
			// Compared by reference, not token. A collider hit on the selected building gets a new
			// wrapper from GetTarget, so that tap deselects and reselects the building.
			return newSelectedBuilding != null && !ReferenceEquals(selectedBuilding, newSelectedBuilding);
		}

		private void HandleLongTap(Gesture gesture)
		{
			if (gesture.fingerIndex > 0)
				return;
			// Long taps do nothing during new placement. Otherwise the building is selected
			// without camera focus, and a move starts right away.
			if(!isPlacingNewBuilding)
			{
				DoTap(gesture.position, false);
				StartMove(gesture);
			}
		}

		private void DoTap(Vector2 position, bool focusSelection)
		{
			if (EntryPoint.RestrictionProvider.IsFeatureRestricted(RestrictableFeature.InteractWithBuildings))
			{
				return;
			}
			if (!isPlacingNewBuilding)
			{
				BuildingInteractionVO buildingVO = GetTarget(position);
				if (IsTargetDifferentBuildingVO(buildingVO))
				{
					if (selectedBuilding != null)
					{
						DeselectBuilding();
					}
					SelectBuilding(buildingVO, focusSelection);
					EntryPoint.BuildingTabbedSignal.Dispatch(buildingVO);
				}
				else if (buildingVO == null && selectedBuilding != null)
				{
					DeselectBuilding();
					CloseRingMenu();
					HideGrid();
				}
			}
		}

		private void StartMove(Gesture gesture)
		{
			if (gesture.fingerIndex > 0)
				return;
			BuildingInteractionVO targetBuilding = GetTarget(gesture.position);

			// moveModeEnabled is only set after selectedBuilding is assigned, so the token
			// comparison runs only with a selection. The touch must land on the selected building
			// itself.
			if (moveModeEnabled && targetBuilding != null && targetBuilding.Token == selectedBuilding.Token)
			{
				SetSelectionType(SelectionType.Approved);
				selectedBuildingTempPosition = selectedBuilding.Coordinates;
				Vector3 pos = RaycastPosition(gesture.position);
				// Example: pivot at (10,0,10) and touch at (12,0,11) give an offset of (-2,0,-1).
				// Later touch points plus this offset give the pivot position.
				buildingPivotToTouchOffset = CoordinatesHelper.GridToWorldPosition(selectedBuilding.Coordinates) - pos;

				EntryPoint.InputManager.State = InputManagerState.CastleViewMovingBuilding;
				EntryPoint.SwitchCameraControlSignal.Dispatch(false);
				ShowGrid();

				// A new placement closes its placement panel during the drag; an existing building
				// closes its ring menu instead.
				if (isPlacingNewBuilding)//We free busy resources when starting to move a new building
				{
					ClosePlacementPanel();
				}
				else
				{
					CloseRingMenu();
				}
			}

		}

		private void Move(Gesture gesture)
		{
			if(gesture.fingerIndex > 0)
				return;
			// On the first drag frame without a ghost, the real building is hidden and a ghost
			// spawned, and movement starts on the next frame.
			if (ghostBuilding == null)
			{
				EntryPoint.SetBuildingVisibilitySignal.Dispatch(selectedBuilding.ID,false);
				AddGhostBuilding();
				return;
			}

			Vector3 p = RaycastPosition(gesture.position);
			IntVector2 worldToGridPositon = CoordinatesHelper.WorldToGridPosition(p + buildingPivotToTouchOffset, true);
			// The grid position under the finger is snapped, then pulled back toward the last
			// valid position until the footprint lies on explored cells.
			selectedBuildingTempPosition = ShiftPositionToClosestInsideWalls(worldToGridPositon, selectedBuildingTempPosition);// Tried to snap grid on toucharea but worked even worse
			MoveGhostBuildingToGridPosition(selectedBuildingTempPosition);

			SelectionType selectionType = CanPlaceBuilding() ? SelectionType.Approved : SelectionType.Declined;
			SetSelectionType(selectionType);
			
			CheckCameraMove(p, gesture);
		}

		private void CheckCameraMove(Vector3 worldPosition, Gesture gesture)
		{
			// Nothing happens while the finger is inside the central area minus a 10% margin on
			// each side. On a 1000-pixel-wide screen, x must be between 100 and 900 (integer
			// division).
			if (gesture.position.x > Screen.width / 10 && gesture.position.x < Screen.width - Screen.width / 10 &&
				gesture.position.y > Screen.height / 10 && gesture.position.y < Screen.height - Screen.height / 10)
			{
				return;
			}
			// Near an edge, the camera moves a quarter of the way from the point under the screen
			// centre toward the finger's world point. At a distance of 40 units, the target lies
			// 10 units from the centre point.
			Vector3 centerPos = RaycastPosition(new Vector2(Screen.width / 2, Screen.height / 2));
			float length = Vector3.Distance(centerPos, worldPosition);
			Vector3 normalizedDirection = (worldPosition - centerPos).normalized;

			EntryPoint.LocationCameraMoveToWorldPositionSignal.Dispatch(centerPos + normalizedDirection * (length / 4f));
		}

		private void EndMove(Gesture gesture)
		{
			if(gesture.fingerIndex > 0)
				return;
			// The dragged position is committed even when it is invalid; its validity only sets
			// the selection colour and decides what happens next.
			selectedBuilding.Coordinates = selectedBuildingTempPosition;
			selectedBuilding.FillTempCoords(selectedBuildingTempPosition);

			EntryPoint.InputManager.State = InputManagerState.CastleViewSelectionActive;
			bool buildingCanBePlaced = CanPlaceBuilding();
			SelectionType selectionType = buildingCanBePlaced ? SelectionType.Approved : SelectionType.Declined;
			SetSelectionType(selectionType);

			buildingPivotToTouchOffset = Vector3.zero;

			if (!isPlacingNewBuilding)
			{
				// Existing buildings finish through HandleMovementModeEnd. New buildings reopen
				// the placement panel, which shows whether the spot is valid.
				HandleMovementModeEnd(buildingCanBePlaced);
			}
			else
			{
				OpenPlacementPanel();
			}
			EntryPoint.SwitchCameraControlSignal.Dispatch(true);
		}

		private void HandleMovementModeEnd(bool buildingCanBePlaced)
		{
			// When the spot is invalid nothing else happens: the grid stays visible, the ghost
			// stays marked declined, and the player must drag again.
			if (buildingCanBePlaced)
			{
				HideGrid();
				SetSelectionType(SelectionType.Approved);
				OpenRingMenu();
				// A move is dispatched only if the position differs from the stored construction.
				// Otherwise the ghost is dropped and the original building shown again.
				if (selectedBuildingTempPosition != EntryPoint.AreaEntity.GetConstruction(selectedBuilding.Token).Coordinates)
				{
					EntryPoint.MoveBuildingSignal.Dispatch(selectedBuilding);
				}
				else
				{
					RemoveGhostBuilding();
					EntryPoint.SetBuildingVisibilitySignal.Dispatch(selectedBuilding.ID,true);
				}
			}
		}

		private void CamerMoveEnd(Gesture gesture)
		{
			if (selectedBuilding != null)
			{
				if (isPlacingNewBuilding)
				{
					OpenPlacementPanel();
				}
				else
				{
					OpenRingMenu();
				}
			}
		}

		private bool CanPlaceBuilding()
		{
			// Validity is checked at the temporary drag position, not at the building's committed
			// coordinates.
			return EntryPoint.BuildingModel.CanPlaceBuilding(selectedBuilding, selectedBuildingTempPosition);
		}

		private IntVector2 ShiftPositionToClosestInsideWalls(IntVector2 destination, IntVector2 valid)
		{
			SnapTo5x5Grid(ref destination);
			// Size minus one gives the offset to the last covered cell. A 3x2 building at (10,10)
			// has corners (10,10), (12,10), (10,11) and (12,11).
			IntVector2 sizeOffset = selectedBuilding.Size - new IntVector2(1, 1);
			return MoveTowardsDestination(valid, destination, sizeOffset);
		}

		private IntVector2 MoveTowardsDestination(IntVector2 valid, IntVector2 destination, IntVector2 sizeOffset)
		{
            // The number of steps is the Manhattan distance in grid steps. Each step moves one
            // placingGridSize along the axis with the larger gap to the valid position,
            // alternating on ties, and the first position whose corners are explored is returned.
            // Example with step 5, valid (10,10) and destination (30,20): length is 6, and the
            // path is (25,20), (20,20), (20,15), (15,15), (15,10), (10,10). If no earlier position
            // passes, the last one, equal to valid here, is returned without a check.
            int length = Mathf.Abs(valid.x - destination.x) + Mathf.Abs(valid.y - destination.y);
            length /= placingGridSize;
            IntVector2 newPosition = destination;
			bool switchXY = true;
			for (int i = 0; i < length; i++)
			{
				// When destination already equals valid, length is 0 and the destination is
				// returned without this check.
				if (IsInsideWalls(newPosition, sizeOffset))
				{
					return newPosition;
				}
				IntVector2 difference = newPosition - valid;
				IntVector2 absDifference = new IntVector2(Mathf.Abs(difference.x), Mathf.Abs(difference.y));
				
				if (absDifference.x > absDifference.y)
				{
					newPosition.x = difference.x  > 0 ? newPosition.x - placingGridSize : newPosition.x + placingGridSize;
					switchXY = true;
				}
				else if (absDifference.x < absDifference.y)
				{
					newPosition.y = difference.y > 0 ? newPosition.y - placingGridSize : newPosition.y + placingGridSize;
					switchXY = false;
				}
				else
				{
					if (switchXY)
					{
						newPosition.y = difference.y > 0 ? newPosition.y - placingGridSize : newPosition.y + placingGridSize;
					}
					else
					{
						newPosition.x = difference.x  > 0 ? newPosition.x - placingGridSize : newPosition.x + placingGridSize;
					}
					switchXY = !switchXY;
				}
			}
			return newPosition;
		}


		private bool IsInsideWalls(IntVector2 valid, IntVector2 sizeOffset)
		{
			IntVector2[] corners = GetCornerPoints(valid,  sizeOffset);
			// Only the four footprint corners are tested against the explored area, not every
			// covered cell.
			for (int i = 0; i < 4; i++)
			{
				if (!EntryPoint.ExpansionModel.IsExplored(corners[i]))
				{
					return false;
				}
			}
			return true;
		}
		
		private IntVector2[] GetCornerPoints(IntVector2 coordinates,IntVector2 size)
		{
			IntVector2[] corners = new IntVector2[4];
			corners[0] = coordinates;
			corners[1] = new IntVector2(coordinates.x + size.x, coordinates.y);
			corners[2] = new IntVector2(coordinates.x, coordinates.y + size.y);
			corners[3] = new IntVector2(coordinates.x + size.x, coordinates.y + size.y);
			return corners;
		}

		private void SnapTo5x5Grid(ref IntVector2 position)
		{
			// Subtracting the remainder rounds toward zero, because C# % keeps the sign of the
			// dividend. With a step of 5, 17 becomes 15 and -7 becomes -5.
			position.x -= position.x % placingGridSize;
			position.y -= position.y % placingGridSize;
		}
		
		public void SetSelectionType(SelectionType type)
		{
			if (ghostBuilding != null)
			{
				ghostBuilding.ValidPosition = type == SelectionType.Approved;
			}
		}

		private void AddGhostBuilding()
		{
			// The ghost is a fresh asset instance at the committed coordinates. The configured
			// ghost offset is added only once Move repositions it.
			ghostBuilding = EntryPoint.BuildingDataProvider.GetBuilding3DAsset(selectedBuilding.Name, selectedBuilding.AssetLevel, false);
			ghostBuilding.transform.position = CoordinatesHelper.GridToWorldPosition(selectedBuilding.Coordinates);
			ghostBuilding.ShowGroundShadow = true;
			ghostBuilding.IsMoveable = true;
			ghostBuilding.IsSelected = true;
			ghostBuilding.IsBurning = false;
			ghostBuilding.ForceFxOff = true;
			ghostBuilding.IsBurning = false;
		}

		private void RemoveGhostBuilding()
		{
			if (ghostBuilding != null)
			{
				Destroy(ghostBuilding.gameObject);
			}
			// The field is cleared even when nothing was destroyed, so later null checks decide
			// whether a ghost must be spawned again.
			ghostBuilding = null;
		}

		private void MoveGhostBuildingToGridPosition(IntVector2 gridPosition)
		{
			Vector3 worldPosition =  CoordinatesHelper.GridToWorldPosition(gridPosition);
			worldPosition += locationViewConfiguration.GhostBuildingOffset;
			ghostBuilding.transform.position = worldPosition;
		}

		private Vector3 RaycastPosition(Vector3 screenPosition)
		{
			return GameCameraProviderReader.ActiveGameCameraComponent.RaycastPosition(screenPosition);
		}

		#region UI
		private void OpenPlacementPanel()
		{
			// Reads ghostBuilding.gameObject, so it expects a ghost to exist. The validity flag
			// comes from the current temporary position.
			BuildingPlacementUIPropertyVO propertiesVO = new BuildingPlacementUIPropertyVO
			{
				BuildingGameObject = ghostBuilding.gameObject,
				IsValidPosition = CanPlaceBuilding()
			};
			EntryPoint.OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("BuildingPlacmentPanel"), propertiesVO, PanelLayerEnum.WorldAnchoredPanels));
		}
		private void ClosePlacementPanel()
		{
            EntryPoint.ClosePanelSignal.Dispatch(new ScreenIdentifier("BuildingPlacmentPanel"));
		}

		private void OpenRingMenu()
		{
			EntryPoint.OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("LocationRingMenuPanel"), 
											   new BuildingSelectionUIPropertyVO
											   {
												   BuildingToken = selectedBuilding.Token,
												   TargetWorldPosition = selectedBuilding.IsMoveable ?  CoordinatesHelper.GridToWorldPosition(selectedBuilding.Coordinates + selectedBuilding.Size / 2): selectedBuilding.WorldAnchor
			                                   }, PanelLayerEnum.WorldAnchoredPanels));
		}
		private void CloseRingMenu()
		{
			EntryPoint.ClosePanelSignal.Dispatch(new ScreenIdentifier("LocationRingMenuPanel"));
		}
		
		private void ShowGrid()
		{
			EntryPoint.ShowGridSignal.Dispatch(true);
		}
        private void HideGrid()
		{
			EntryPoint.ShowGridSignal.Dispatch(false);
		}
		#endregion
	}
}
