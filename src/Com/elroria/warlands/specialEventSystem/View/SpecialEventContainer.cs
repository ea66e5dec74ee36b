/*
 * Places camp objects around the edge of a grid area. Event camps fill slots, one per server event
 * type, while extra camps such as friend invite and time missions go into nonEventCamps below the
 * gate. Add computes the position from Count, the first free slot, before filling that slot, so a
 * removed camp's slot and position are reused by the next event. Remove nulls the slot and
 * destroys the camp, Clear destroys every child and empties all collections, and
 * SpecialEventComponents lists event camps first, then extra camps.
 */
namespace com.elroria.warlands.specialEventSystem.View
{
    using gameplay.configuration;
    using gameplay.location.helpers;
    using model.vos;
    using System.Collections.Generic;
    using uiWidgets;
    using UnityEngine;
    using utils.extensionMethods;
    using utils.helpers;
    using Gen.Com.Elroria.Warlands.Protocol.Event;

    public class SpecialEventContainer : MonoBehaviour
    {
        [SerializeField]
        private SpecialEventComponent prefab;

        /// <summary>
        /// One camp per server event type; Add ignores a type that is already present.
        /// </summary>
        private Dictionary<DataSpecialEventNetwork.DataSpecialEventType, SpecialEventComponent> components;

        private List<SpecialEventComponent> nonEventCamps;

        /// <summary>
        /// A slot index is a position index along the walls; null marks a slot freed by Remove.
        /// </summary>
        private List<SpecialEventComponent> eventCampSlots;

		/// <summary>
		/// Example: slots [A, null, C] give 1, and [A, B] give 2.
		/// </summary>
		private int Count
		{
			get
			{
				int freeSlot = this.eventCampSlots.IndexOf(null);
				return freeSlot < 0 ? this.eventCampSlots.Count : freeSlot;
			}
		}

        public List<SpecialEventComponent> SpecialEventComponents
        {
            get
            {
                // Event camps come in dictionary order, which is not tied to slot order.
                List<SpecialEventComponent> specialEventsComponents = new List<SpecialEventComponent>(this.components.Values); //special camps first, following other camps
                specialEventsComponents.AddRange(this.nonEventCamps);
                return specialEventsComponents;
            }
        }

        /// <summary>
        /// The size of the gate.
        /// </summary>
        [SerializeField]
        [Tooltip("The size of the gate")]
        private int gateOffset = 15;

        /// <summary>
        /// The size of the moat.
        /// </summary>
        [SerializeField]
        [Tooltip("The size of the moat")]
        private int moatOffset = 3;

        /// <summary>
        /// The size of the wall.
        /// </summary>
        [SerializeField]
        [Tooltip("The size of the wall")]
        private int wallOffset = 2;

        /// <summary>
        /// The size of an event camp.
        /// </summary>
        [SerializeField]
        [Tooltip("The size of an event camp")]
        private int eventCampSize = 5;

        public void Awake()
        {
			this.components = new Dictionary<DataSpecialEventNetwork.DataSpecialEventType, SpecialEventComponent>();
            this.nonEventCamps = new List<SpecialEventComponent>();
            this.eventCampSlots = new List<SpecialEventComponent>();
        }

        /// <summary>
        /// Skips a type that already has a camp, and skips any points event while another points
        /// event type already has one.
        /// </summary>
        public void Add(SpecialEventVO vo, int maxHorizontalGridSpace, int maxVerticalGridSpace)
        {
            if (this.components.ContainsKey(vo.SpecialEventType) || !CheckPointsEventBuildings(vo))
            {
                return;
            }

            // The position is computed before the add, so Count is the first free slot for the new camp.
            SpecialEventComponent eventComponent = Instantiate(this.prefab);
            eventComponent.transform.SetParent(this.transform);
            eventComponent.transform.position = this.CalculateNextCampPosition(maxHorizontalGridSpace, maxVerticalGridSpace);
            int slot = this.Count;
            // Either refills the freed slot or appends a new one.
            if (slot < this.eventCampSlots.Count) this.eventCampSlots[slot] = eventComponent; else this.eventCampSlots.Add(eventComponent);
            this.components.Add(vo.SpecialEventType, eventComponent);
            eventComponent.Init(vo);
        }

        /// <summary>
        /// Returns once two or more extra camps exist. The new camp's position index is the current
        /// extra-camp count.
        /// </summary>
        public void AddFriendInviteCamp(int maxHorizontalGridSpace, int maxVerticalGridSpace, string friendInviteBuildingAssetId)
        {
            if (nonEventCamps != null && nonEventCamps.Count > 1)
            {
                return;
            }

            SpecialEventComponent eventComponent = Instantiate(this.prefab);
            eventComponent.transform.SetParent(transform);
            eventComponent.transform.position = this.GetLastExtraCampPosition(maxHorizontalGridSpace, maxVerticalGridSpace, nonEventCamps.Count);
            eventComponent.Init(friendInviteBuildingAssetId);
            this.nonEventCamps.Add(eventComponent);
        }

        public void AddTimeMissionsCamp(int maxHorizontalGridSpace, int maxVerticalGridSpace, string buildingAssetId)
        {
            // Allows one more extra camp than AddFriendInviteCamp: it is refused only once three
            // exist.
            if (nonEventCamps != null && nonEventCamps.Count > 2)
            {
                return;
            }

            SpecialEventComponent eventComponent = Instantiate(this.prefab);
            eventComponent.transform.SetParent(transform);
            eventComponent.transform.position = this.GetLastExtraCampPosition(maxHorizontalGridSpace, maxVerticalGridSpace, nonEventCamps.Count);
            eventComponent.Init(buildingAssetId);
            this.nonEventCamps.Add(eventComponent);
        }

        /// <summary>
        /// The six daily, weekly and monthly points event types, for players and alliances, share
        /// one camp. Returns false if any of them already has a camp; every other type returns
        /// true.
        /// </summary>
        private bool CheckPointsEventBuildings(SpecialEventVO vo)
        {
            if (vo.SpecialEventType == DataSpecialEventNetwork.DataSpecialEventType.POINTS_EVENT_DAILY ||
                vo.SpecialEventType == DataSpecialEventNetwork.DataSpecialEventType.POINTS_EVENT_WEEKLY ||
                vo.SpecialEventType == DataSpecialEventNetwork.DataSpecialEventType.POINTS_EVENT_MONTHLY ||
                vo.SpecialEventType == DataSpecialEventNetwork.DataSpecialEventType.ALLIANCE_POINTS_EVENT_DAILY ||
                vo.SpecialEventType == DataSpecialEventNetwork.DataSpecialEventType.ALLIANCE_POINTS_EVENT_WEEKLY ||
                vo.SpecialEventType == DataSpecialEventNetwork.DataSpecialEventType.ALLIANCE_POINTS_EVENT_MONTHLY)
            {
                if (!this.components.ContainsKey(DataSpecialEventNetwork.DataSpecialEventType.POINTS_EVENT_DAILY) &&
                    !this.components.ContainsKey(DataSpecialEventNetwork.DataSpecialEventType.POINTS_EVENT_WEEKLY) &&
                    !this.components.ContainsKey(DataSpecialEventNetwork.DataSpecialEventType.POINTS_EVENT_MONTHLY) &&
                    !this.components.ContainsKey(DataSpecialEventNetwork.DataSpecialEventType.ALLIANCE_POINTS_EVENT_DAILY) &&
                    !this.components.ContainsKey(DataSpecialEventNetwork.DataSpecialEventType.ALLIANCE_POINTS_EVENT_WEEKLY) &&
                    !this.components.ContainsKey(DataSpecialEventNetwork.DataSpecialEventType.ALLIANCE_POINTS_EVENT_MONTHLY))
                    return true;
                else
                    return false;
            }
            else
            {
                return true;
            }
        }

        private Vector3 CalculateNextCampPosition(int maxHorizontalGridSpace, int maxVerticalGridSpace)
        {
            // With defaults (gate 15, moat 3, wall 2, size 5) and maxVerticalGridSpace 40:
            // (40+3+2+5)-15 = 35, giving 7 camps along the vertical edge.
            int availableLength = (maxVerticalGridSpace + this.moatOffset + this.wallOffset + this.eventCampSize) - this.gateOffset;
            int camCountOnYAxe = availableLength / this.eventCampSize;

            // With maxHorizontalGridSpace 30 this is 35, giving 7 camps along the horizontal edge.
            int availableWidth = maxHorizontalGridSpace + this.moatOffset + this.wallOffset;
            int camCountOnXAxe = availableWidth / this.eventCampSize;

            IntVector2 outCoordinate;
            if (Count < camCountOnYAxe)
            {
                // Vertical edge, stepping up from the gate: Count 0 gives (35, 15) and Count 6
                // gives (35, 45) in the example.
                outCoordinate = new IntVector2(maxHorizontalGridSpace + this.moatOffset + this.wallOffset, this.gateOffset + this.eventCampSize * Count);
            }
            else if (Count < camCountOnYAxe + camCountOnXAxe)
            {
                // Horizontal edge, stepping inward: Count 7 gives x = 35 - 1*5 = 30, and Count 13
                // gives x = 0, all at y 45.
                outCoordinate = new IntVector2(availableWidth - (Count + 1 - camCountOnYAxe) * this.eventCampSize, this.wallOffset + this.moatOffset + maxVerticalGridSpace);
            }
            else if (Count == camCountOnYAxe + camCountOnXAxe)
            {
                // One extra slot just before the gate: Count 14 gives (35, 10).
                outCoordinate = new IntVector2(maxHorizontalGridSpace + this.moatOffset + this.wallOffset, this.gateOffset - this.eventCampSize);
            }
            else
            {
                // Beyond that, falls back to the extra-camp position for index 0.
                return this.GetLastExtraCampPosition(maxHorizontalGridSpace, maxVerticalGridSpace, 0);
            }

            return CoordinatesHelper.GridToWorldPosition(outCoordinate);
        }

        /// <summary>
        /// y = gateOffset - 1 - eventCampSize * (2 + index), on the same x as the vertical edge.
        /// With defaults, index 0 gives 4 and index 1 gives -1.
        /// </summary>
        private Vector3 GetLastExtraCampPosition(int maxHorizontalGridSpace, int maxVerticalGridSpace, int coordinateSubtraction)
        {
            int totalNonEventCamps=2+coordinateSubtraction;

            IntVector2 outCoordinate = new IntVector2(maxHorizontalGridSpace + this.moatOffset + this.wallOffset, this.gateOffset -1- this.eventCampSize * totalNonEventCamps);

            return CoordinatesHelper.GridToWorldPosition(outCoordinate);
        }

        public void Remove(DataSpecialEventNetwork.DataSpecialEventType type)
        {
            SpecialEventComponent eventComponent;

            if (this.components.TryGetValue(type, out eventComponent))
            {
                // The slot is nulled rather than removed so the indices of other camps, and their
                // positions, stay unchanged.
                this.eventCampSlots[this.eventCampSlots.IndexOf(eventComponent)] = null;
                Destroy(eventComponent.gameObject);
                this.components.Remove(type);
            }
        }

        public void Clear()
        {
            // The collections are emptied after the children are destroyed so no references to
            // destroyed camps remain.
            this.transform.DestroyAllChildren();
			this.components.Clear();
            this.nonEventCamps.Clear();
            this.eventCampSlots.Clear();
        }
    }
}
