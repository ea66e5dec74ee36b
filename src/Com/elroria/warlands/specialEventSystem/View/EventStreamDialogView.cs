/*
 * Builds the special-event stream dialog. Callers clear the list, add entries for events, offers,
 * activity chests and time missions, push ranking and level text, and then call UpdateListItems to
 * sort and place the entries. Each entry is cloned from a serialized template, and its button
 * press is re-raised as EventButtonClicked. Every entry goes into eventItemsList. Only entries
 * made through AddItem are also keyed by event name in eventItemsDictionary, which the Update
 * methods use to find them. The two counters decide which section headers are shown, and
 * ClearListItems destroys every entry and resets them before a rebuild.
 */
namespace com.elroria.warlands.specialEventSystem.View
{
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.activityChest;
    using com.elroria.warlands.privateOfferSystem.model.vos;
    using com.elroria.warlands.specialEventSystem.enums;
    using com.elroria.warlands.specialEventSystem.model.vos;
    using com.elroria.warlands.uiSystem;
    using com.elroria.warlands.uiSystem.events;
    using com.elroria.warlands.uiWidgets;
    using com.elroria.warlands.utils.extensionMethods;
    using Gen.Com.Elroria.Warlands.Protocol.Event;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    public class EventStreamDialogView : ADialogScreenView
    {
        /// <summary>
        /// Raised with the clicked entry's Name, forwarded through OnEventItemClicked from every
        /// entry the Add methods create.
        /// </summary>
        public event GenericEvent<string> EventButtonClicked;

        /// <summary>
        /// Raised by AddOfferItem once a daily offer entry has been initialised and counted; it
        /// carries the setup's EventName and the offer.
        /// </summary>
        public event GenericEvent<string, PrivateOfferVO> OfferAdded;

        /// <summary>
        /// This list stores the generated event list item instances.
        /// </summary>
        List<EventStreamListItem> eventItemsList;

        /// <summary>
        /// Keyed by SpecialEventSetup.EventName and filled only by AddItem, so chest and time
        /// mission entries cannot be reached by UpdateRankingPoints, UpdateRankingPosition or
        /// UpdateLevel.
        /// </summary>
        Dictionary<string, EventStreamListItem> eventItemsDictionary;

        /// <summary>
        /// The list item template for all special events.
        /// </summary>
        [SerializeField]
        [Tooltip("The list item template for all special events")]
        private EventStreamListItem eventStreamListTemplate;

        /// <summary>
        /// The list item template for the activity chest event.
        /// </summary>
        [SerializeField]
        [Tooltip("The list item template for the activity chest event")]
        private ActivityChestEventStreamListItem chestEventStreamListTemplate;

        /// <summary>
        /// The list item template for the activity event.
        /// </summary>
        [SerializeField]
        [Tooltip("The list item template for the activity time missions event")]
        private TimeMissionsEventStreamListItem timeMissionsEventStreamListTemplate;

        /// <summary>
        /// The gameobject parent for the daily event.
        /// </summary>
        [SerializeField]
        [Tooltip("The gameobject parent for the daily event")]
        private RectTransform headerDailyEvents;

        /// <summary>
        /// The gameobject parent for the limited offer.
        /// </summary>
        [SerializeField]
        [Tooltip("The gameobject parent for the limited offer")]
        private RectTransform headerLimitedTimeOffer;

        /// <summary>
        /// The vertical list to order the items.
        /// </summary>
        [SerializeField]
        [Tooltip("The vertical list to order the items")]
        private UIItemList itemList;

        /// <summary>
        /// Number of entries belonging under the daily header; UpdateListItems shows that header
        /// only while this is above zero.
        /// </summary>
        int dailyEventsCount;

        /// <summary>
        /// Number of limited-time entries; UpdateListItems shows the limited-offer header only
        /// while this is above zero.
        /// </summary>
        int limitedTimeOffersCount;

        /// <summary>
        /// The collections are created here so they exist before any Add, Update or Clear call.
        /// </summary>
        protected override void DialogAwake()
        {
            this.eventItemsList = new List<EventStreamListItem>();
            this.eventItemsDictionary = new Dictionary<string, EventStreamListItem>();
        }

        protected override void ScreenStart()
        {
            // The scene templates stay hidden so they never show as entries of their own; each
            // clone is activated individually later.
            this.eventStreamListTemplate.Active = false;
            this.chestEventStreamListTemplate.Active = false;
        }

        /// <summary>
        /// Templates are not in eventItemsList, so they survive this call. Resetting the counters
        /// hides both headers on the next UpdateListItems unless new entries are added first.
        /// </summary>
        public void ClearListItems()
        {
            for (int i = 0; i < this.eventItemsList.Count; i++)
            {
                eventItemsList[i].gameObject.Destroy();
            }

            this.eventItemsList.Clear();
            this.eventItemsDictionary.Clear();
            this.dailyEventsCount = 0;
            this.limitedTimeOffersCount = 0;
        }

        /// <summary>
        /// Returns without adding anything when chestVo or setup is null. The entry is counted as
        /// daily and is never entered in eventItemsDictionary.
        /// </summary>
        public void AddActivityChestItem(ActivityChestXmlNodeVo chestVo, float endTimeStamp, ActivityChestSpecialEventSetup setup)
        {
            if (chestVo == null || setup == null)
            {
                return;
            }

            ActivityChestEventStreamListItem item = GameObject.Instantiate(this.chestEventStreamListTemplate);
            item.ItemListButtonPressed += this.OnEventItemClicked;
            this.eventItemsList.Add(item);
            item.Init(setup);
            item.SetEndTimeStamp(endTimeStamp);
            item.gameObject.SetActive(true);
            // Counted as daily whatever the setup's category is.
            this.dailyEventsCount++;
        }

        /// <summary>
        /// Mirrors AddActivityChestItem, and also hands nMissions to the entry. Only a null setup
        /// is rejected.
        /// </summary>
        public void AddTimeMissionItem(int nMissions, float endTimeStamp, TimeMissionsSpecialEventSetup setup)
        {
            if (setup == null)
            {
                return;
            }

            TimeMissionsEventStreamListItem item = GameObject.Instantiate(this.timeMissionsEventStreamListTemplate);
            item.ItemListButtonPressed += this.OnEventItemClicked;
            this.eventItemsList.Add(item);
            item.Init(setup);
            item.SetEndTimeStamp(endTimeStamp);
            item.SetNMissionsAvailable(nMissions);
            item.gameObject.SetActive(true);
            this.dailyEventsCount++;
        }

        /// <summary>
        /// Uses AddItem, which returns null for GoldPurchase setups or missing templates. Daily
        /// events get a countdown from vo.RemainingTime. Limited-time events get SetTimer(0), which
        /// hides the timer and leaves their end time at the current time for sorting.
        /// </summary>
        public void AddEventItem(SpecialEventVO vo, SpecialEventSetup setup, bool isPointsEvent = false)
        {
            if (vo == null || setup == null)
            {
                return;
            }

            EventStreamListItem item = AddItem(setup);

            if (item != null)
            {
                switch (setup.CategoryType)
                {
                    case SpecialEventCategoryType.Daily:
                        item.Init(setup);
                        item.SetTimer(vo.RemainingTime);
                        dailyEventsCount++;
                        break;
                    case SpecialEventCategoryType.LimetedTime:
                        item.Init(setup);
                        item.SetTimer(0);
                        limitedTimeOffersCount++;
                        break;
                    default:
                        return;
                }

                int mapId;
                // When the MAP_ID parameter is missing, success is false and the kingdom icon
                // stays hidden. The icon shows only for kingdom-restricted setups that carry a map
                // ID.
                bool success = vo.SpecialEventParams.TryGetValue(DataSpecialEventParamNetwork.DataSpecialEventParamType.MAP_ID, out mapId);
                item.SetKingdomIcon((gameplay.gameEntity.entities.area.enums.KingdomType)mapId, setup.IsRestrictedOnKingdom && success);

                // For a points event, the portrait status icon is replaced: the Pve target gets
                // IcnFlatFear and the Pvp target gets IcnFlatHonor. Any other target, or a vo that
                // is not a PointsEventVO, keeps the icon set by Init.
                if (isPointsEvent == true)
                {
                    var pointVo = vo as gameplay.specialEvents.pointsEvent.PointsEventVO;
                    if (pointVo != null)
                    {
                        if (pointVo.EventTarget == gameplay.specialEvents.pointsEvent.PointsEventTarget.Pve)
                        {
                            item.SetIcon(utils.Singleton<uiWidgets.UIHelpers.SpriteProvider>.Instance.GetSprite(uiWidgets.enums.SpriteProviderType.IcnFlatFear));
                        }
                        else if (pointVo.EventTarget == gameplay.specialEvents.pointsEvent.PointsEventTarget.Pvp)
                        {
                            item.SetIcon(utils.Singleton<uiWidgets.UIHelpers.SpriteProvider>.Instance.GetSprite(uiWidgets.enums.SpriteProviderType.IcnFlatHonor));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only Daily setups are accepted. Any other category returns before the offer is counted
        /// or OfferAdded is raised.
        /// </summary>
        public void AddOfferItem(PrivateOfferVO vo, SpecialEventSetup setup)
        {
            if (vo == null || setup == null)
            {
                return;
            }

            EventStreamListItem item = AddItem(setup);

            if (item != null)
            {
                switch (setup.CategoryType)
                {
                    case SpecialEventCategoryType.Daily:
                        item.Init(setup);
                        item.SetTimer(vo.RemainingTime);
                        dailyEventsCount++;
                        break;
                    default:
                        return;
                }

                OfferAdded.Fire(setup.EventName, vo);
            }
        }

        /// <summary>
        /// Returns null without side effects when the template or itemList is missing, or the
        /// category is GoldPurchase. Description and ranking start hidden, so they appear only
        /// through the Update methods, or through Init for a limited-time description.
        /// </summary>
        private EventStreamListItem AddItem(SpecialEventSetup setup)
        {
            EventStreamListItem item = null;

            if (this.eventStreamListTemplate != null && this.itemList != null && setup.CategoryType != SpecialEventCategoryType.GoldPurchase)
            { 
                item = GameObject.Instantiate(this.eventStreamListTemplate);
                item.ItemListButtonPressed += this.OnEventItemClicked;
                item.Description.gameObject.SetActive(false);
                item.Ranking.gameObject.SetActive(false);

                this.eventItemsList.Add(item);
                // Dictionary.Add throws if the same EventName is added twice before
                // ClearListItems.
                this.eventItemsDictionary.Add(setup.EventName, item);
            }

            return item;
        }

        /// <summary>
        /// Converts the server type to an event name to find the entry and ignores types without
        /// one. It fills {AMOUNT} using Index 0.
        /// </summary>
        public void UpdateRankingPoints(DataSpecialEventNetwork.DataSpecialEventType eventType, int points)
        {
            EventStreamListItem item;

            if (this.eventItemsDictionary.TryGetValue(EventStreamType.ServerTypeToEventName(eventType), out item))
            {
                item.Description.Index = 0;
                item.Description.Hashtable = new Hashtable() { { "{AMOUNT}", points } };
                item.Description.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// A position of -1 fills the text but hides it. Ranking is a separate text from
        /// Description, so points and position can show together.
        /// </summary>
        public void UpdateRankingPosition(DataSpecialEventNetwork.DataSpecialEventType eventType, int position)
        {
            EventStreamListItem item;

            if (this.eventItemsDictionary.TryGetValue(EventStreamType.ServerTypeToEventName(eventType), out item))
            {
                item.Ranking.Index = 1;
                item.Ranking.Hashtable = new Hashtable() { { "{POSITION}", position } };
                item.Ranking.gameObject.SetActive(position != -1);
            }
        }

        /// <summary>
        /// Looked up by event name directly. It writes to the same Description as
        /// UpdateRankingPoints, so whichever runs last wins. Example: current 3, target 5 gives
        /// {LEVEL}=3 and {LEVEL1}=5 with Index 2.
        /// </summary>
        public void UpdateLevel(string name, int current, int target)
        {
            EventStreamListItem item;
            if (this.eventItemsDictionary.TryGetValue(name, out item) == true)
            {
                item.Description.Index = 2;
                item.Description.Hashtable = new Hashtable() { { "{LEVEL}", current }, { "{LEVEL1}", target } };
                item.Description.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// The id is the clicked entry's Name.
        /// </summary>
        private void OnEventItemClicked(string id)
        {
            EventButtonClicked.Fire(id);
        }

        /// <summary>
        /// Sort uses CompareTo, which orders by descending end time. Each entry is then inserted
        /// directly under its header, which pushes earlier ones down, so the final order is
        /// reversed. Example: end times 300 and 100 sort as [300, 100]; 300 goes to header+1, then
        /// 100 goes to header+1, leaving header, 100, 300. Soonest-ending entries end up on top.
        /// </summary>
        public void UpdateListItems()
        {
            this.eventItemsList.Sort();

            for (int i = 0; i < this.eventItemsList.Count; i++)
            {
                EventStreamListItem item = this.eventItemsList[i];
                switch (item.CategoryType)
                {
                    case SpecialEventCategoryType.Daily:
                        item.SetPositionInList(this.itemList.transform, this.headerDailyEvents.GetSiblingIndex() + 1);
                        break;
                    case SpecialEventCategoryType.LimetedTime:
                        item.SetPositionInList(this.itemList.transform, this.headerLimitedTimeOffer.GetSiblingIndex() + 1);
                        break;
                }

                // Entries of any other category are not reparented here, but they are still
                // activated.
                item.Active = true;
            }

            this.headerLimitedTimeOffer.gameObject.SetActive(this.limitedTimeOffersCount > 0);
            this.headerDailyEvents.gameObject.SetActive(this.dailyEventsCount > 0);

            // Layout is refreshed only after all sibling changes above are done.
            this.itemList.RepositionOnLateUpdate();
        }
    }
}
