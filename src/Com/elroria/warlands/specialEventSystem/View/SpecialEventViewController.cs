/*
 * Places special-event camps in the player's own area and opens a dialog when one is tapped. Start
 * builds the camps once. After that, the events-updated, grid-update and level-up signals, and
 * restriction changes to the Facebook invite or time missions features, all go through
 * ScheduleEventUpdate. That method merges them into a single rebuild one frame later, guarded by
 * updateScheduled. Each rebuild clears the container, re-adds camps and then fires
 * EventCampsUpdated. A tap is raycast against layerMask and routed either by a custom camp's asset
 * id or by the event's server type.
 */
using UnityEngine;
using System.Collections.Generic;

using static Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork;

using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.location.signals.expansion;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.restriction;
using com.elroria.warlands.gameplay.specialEvents.pointsEvent;
using com.elroria.warlands.gameplay.specialEvents.resourceTrader;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.cameras.view;
using com.elroria.warlands.gameplay.specialEvents;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.specialEventSystem.model;
using com.elroria.warlands.specialEventSystem.model.vos;
using com.elroria.warlands.specialEventSystem.signal;
using com.elroria.warlands.tracking.model;




namespace com.elroria.warlands.specialEventSystem.View
{
    public class SpecialEventViewController : AViewController
    {
		[SerializeField]
		private SpecialEventContainer specialEventContainer;

        [Inject]
        public SpecialEventModel SpecialEventModel { get; set; }

        [Inject]
        public FeatureRestrictionProvider FeatureRestrictionProvider { get; set; }

        [Inject]
        public RestrictionChangedSignal RestrictionChangedSignal { get; set; }

        [Inject]
        public UpdateGridSignal UpdateGridSignal { get; set; }
        
        [Inject]
        public UpdatedSpecialEventsSignal UpdatedSpecialEventsSignal { get; set; }

        [Inject]
        public OpenDialogSignal OpenDialogSignal { get; set; }

        [Inject]
        public PlayerLeveledUpSignal PlayerLeveledUpSignal { get; set; }

        [Inject]
        public IGameCameraProviderReader CameraProvider { get; set; }

        [Inject]
        public GetSpecialEventGOSignal GetSpecialEventGOSignal { get; set; }

        [SerializeField]
        private LayerMask layerMask;

        /// <summary>
        /// Reads through to the container on each access, so callers see the camps from the latest
        /// rebuild.
        /// </summary>
        public List<SpecialEventComponent> SpecialEventComponents
        {
            get { return specialEventContainer.SpecialEventComponents; }
        }

        /// <summary>
        /// Raised at the end of every rebuild, including one that leaves the container empty
        /// because the active area is not the player's own.
        /// </summary>
        public event GenericEvent EventCampsUpdated;

        protected override void Start()
        {
            base.Start();
            UpdateSpecialEvents();
        }

        protected override void OnSignalsRegister()
        {
            UpdatedSpecialEventsSignal.AddListener(ScheduleEventUpdate);
            UpdateGridSignal.AddListener(ScheduleEventUpdate);
            PlayerLeveledUpSignal.AddListener(ScheduleEventUpdate);
            RestrictionChangedSignal.AddListener(FeatureRestrictionUpdate);
            GetSpecialEventGOSignal.AddListener(OnGetSpecialEventGO);
        }

        protected override void OnSignalsRemove()
        {
            UpdatedSpecialEventsSignal.RemoveListener(ScheduleEventUpdate);
            UpdateGridSignal.RemoveListener(ScheduleEventUpdate);
            PlayerLeveledUpSignal.RemoveListener(ScheduleEventUpdate);
            RestrictionChangedSignal.RemoveListener(FeatureRestrictionUpdate);
            GetSpecialEventGOSignal.RemoveListener(OnGetSpecialEventGO);
        }

        /// <summary>
        /// Calls the callback once for each component whose AssetId equals assetID. If several
        /// components match, it runs several times; if none match, it never runs.
        /// </summary>
        private void OnGetSpecialEventGO(string assetID, GenericEvent<GameObject> callback)
        {
            var components = specialEventContainer.SpecialEventComponents;
            for (int i = 0; i < components.Count; i++)
            {
                if (components[i].AssetId.Equals(assetID))
                {
                    callback(components[i].gameObject);
                }
            }
        }

        /// <summary>
        /// Several triggers in the same frame start only one coroutine. For example, a level-up and
        /// a grid update together cause a single rebuild instead of two.
        /// </summary>
        private void ScheduleEventUpdate()
        {
            if (!updateScheduled)
            {
                updateScheduled = true;
                StartCoroutine(DelayedEventUpdate());
            }
        }

        private void FeatureRestrictionUpdate(RestrictableFeature feature)
        {
            // Only these two features decide whether the custom friend-invite and time-missions
            // camps are shown, so changes to any other feature are ignored.
            if (feature == RestrictableFeature.ConnectWithFacebook || feature == RestrictableFeature.TimeMissions)
            {
                ScheduleEventUpdate();
            }
        }

        /// <summary>
        /// Set while a delayed rebuild is pending, and cleared only after the rebuild runs, so
        /// later triggers can schedule a new one.
        /// </summary>
        private bool updateScheduled = false;
        private System.Collections.IEnumerator DelayedEventUpdate()
        {
            // Waits one frame so that every trigger fired in the current frame is covered by the
            // same rebuild.
            yield return null;
            UpdateSpecialEvents();
            updateScheduled = false;
        }

		private void AddFriendInviteCamp()
		{
			// Gives the container the own area's maximal horizontal and vertical field expansion,
			// together with the camp asset id from the configuration.
			specialEventContainer.AddFriendInviteCamp(GameEntityModel.OwnActiveArea.MaximalHorizontalFieldExpansion, 
														GameEntityModel.OwnActiveArea.MaximalVerticalFieldExpansion,
														GameConfigurations.Instance.SpecialEventConfiguration.FriendInviteCampAssetId);
		}

		private void AddTimeMissionsCamp()
		{
			specialEventContainer.AddTimeMissionsCamp(GameEntityModel.OwnActiveArea.MaximalHorizontalFieldExpansion, 
														GameEntityModel.OwnActiveArea.MaximalVerticalFieldExpansion,
														GameConfigurations.Instance.SpecialEventConfiguration.TimeMissionsSetup.EventCampAssetId);
		}
        private void AddSpecialEvent(SpecialEventVO specialEventVO)
        {
            // Events not available in the current kingdom (compared as an int) are skipped without
            // touching the container.
            if (!specialEventVO.IsAvailableInKingdom((int)GameEntityModel.CurrentKingdomType))
            {
                return;
            }

            specialEventContainer.Add(specialEventVO, 
                                      GameEntityModel.OwnActiveArea.MaximalHorizontalFieldExpansion,
							          GameEntityModel.OwnActiveArea.MaximalVerticalFieldExpansion);
        }
        #region Events.
        private void UpdateSpecialEvents()
        {
            // Clearing first makes each rebuild replace the existing camps rather than add
            // duplicates.
            specialEventContainer.Clear();

            // Camps are only built in the player's own area; while another area is active, the
            // container stays empty.
            if (GameEntityModel.ActiveArea.IsOwnEntity)
            {
                // The model filters events by the player's current level, so a level-up can add or
                // remove camps.
                List<SpecialEventVO> specialEvents = SpecialEventModel.GetValidEvents(GameEntityModel.OwnPlayer.GetLevel());
                var config = GameConfigurations.Instance.SpecialEventConfiguration;
                for (int i = 0; i < specialEvents.Count; i++)
                {
                    var specialEventVO = specialEvents[i];
                    var eventSetup = config.GetEventSetupByServerType(specialEventVO.SpecialEventType);
                    // An event with no configuration entry (null setup), or with a blank camp
                    // asset id, gets no camp.
                    if (eventSetup != null && eventSetup.HasCamp)
                    {
                        AddSpecialEvent(specialEventVO);
                    }
                }

                // The friend-invite and time-missions camps are added after the server events and
                // depend only on feature restrictions, not on the event list.
                if (!FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.ConnectWithFacebook))
                {
                    AddFriendInviteCamp();
                }
                if (!FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.TimeMissions))
                {
                    AddTimeMissionsCamp();
                }
            }

            EventCampsUpdated.Fire();
        }
        #endregion

        #region Click.
        void HandleSimpleTap(Gesture gesture)
        {
            // Casts a ray from the active game camera through the tap position, with unlimited
            // distance, hitting only the layers in layerMask.
            var ray = CameraProvider.ActiveGameCamera.ScreenPointToRay(gesture.position);
            RaycastHit hitResult;
            if (Physics.Raycast(ray, out hitResult, float.PositiveInfinity, layerMask))
            {
                // Only a SpecialEventComponent on the hit transform itself counts; a tap on any
                // other collider in the mask does nothing.
                SpecialEventComponent specialEventComponent = hitResult.transform.GetComponent<SpecialEventComponent>();
                if (specialEventComponent)
                {
                    OnSpecialEventClick(specialEventComponent);
                }
            }
        }

        // UI.
        protected override void OnDelegatesRegister()
        {
            // Subscribing and unsubscribing in the paired register/remove hooks ties the tap
            // handler to this controller's lifetime.
            EasyTouch.On_SimpleTap += HandleSimpleTap;
        }

        protected override void OnDelegatesRemove()
        {
            EasyTouch.On_SimpleTap -= HandleSimpleTap;
        }

        private void OnSpecialEventClick(SpecialEventComponent component)
        {
            // Custom camps are matched by literal asset ids, so the configured asset ids must stay
            // "friend_invite" and "time_missions". A custom camp with any other id falls through
            // to the event-type switch below.
            if (component.IsCustomEventCamp)
            {
                switch (component.AssetId)
                {
					case "friend_invite":
                        FacebookFriendInviteTrackingVO trackingVo = new FacebookFriendInviteTrackingVO();
                        // Records that the invite dialog was opened from the camp in the location
                        // view.
                        trackingVo.Trigger = "ORGANIC_ISO";
                        OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("FacebookDialog"), trackingVo), DialogPriority.ForceForeground);
                        return;
					case "time_missions":
                        OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("TimeMissionDialog"), null), DialogPriority.ForceForeground);
                        return;
                }
            }

            SpecialEventVO specialEventVO = component.SpecialEventVO;
            switch (specialEventVO.SpecialEventType)
            {
                // Taps on these event types are accepted but open no dialog, and neither does a
                // type not listed in this switch.
                case DataSpecialEventType.GLOBAL_PRIME_TIME:
                case DataSpecialEventType.ARMORER:
                case DataSpecialEventType.PRIVATE_PRIME_TIME:
                    {
                        break;
                    }
                case DataSpecialEventType.POINTS_EVENT_DAILY:
                case DataSpecialEventType.POINTS_EVENT_WEEKLY:
                case DataSpecialEventType.POINTS_EVENT_MONTHLY:

                case DataSpecialEventType.ALLIANCE_POINTS_EVENT_DAILY:
                case DataSpecialEventType.ALLIANCE_POINTS_EVENT_WEEKLY:
                case DataSpecialEventType.ALLIANCE_POINTS_EVENT_MONTHLY:
                    {
                        // All six points-event types, personal and alliance, share one dialog; the
                        // properties built from the event type tell them apart.
                        PointsEventDialogPropertiesVO properties = PointsEventDialogPropertiesVO.CreateFromEventType(specialEventVO.SpecialEventType);
                        OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("PointsEventDialog"), properties), DialogPriority.ForceForeground);
                        break;
                    }
                case DataSpecialEventType.RESOURCE_TRADER:
                    {
                        // The trader dialog is opened for the kingdom the player is currently in.
                        ResourceTraderDialogScreenProperties properties = new ResourceTraderDialogScreenProperties(GameEntityModel.CurrentKingdomType);
                        OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ResourceTrader"), properties), DialogPriority.ForceForeground);
                        break;
                    }
                case DataSpecialEventType.DRAGON_HUNTER_EVENT:
                    {
                        MonsterHunterDialogScreenProperties properties = MonsterHunterDialogScreenProperties.CreateFromSpecialEventVO(specialEventVO);
                        OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("MonsterHunterDialog"), properties), DialogPriority.ForceForeground);
                        break;
                    }
            }
        }

        #endregion
    }
}
