/*
 * Callers push data into the widgets through the public methods. The dropdown and scroll callbacks
 * change CurrentFilters in place and raise events so that listeners fetch new data. CurrentFilters
 * is the one object both sides share and is never replaced. Rows live in a dictionary sorted by
 * rank, which fixes the list order and gives the first and last loaded ranks for paging.
 */
using System.Collections.Generic;
using com.elroria.warlands.commons.view.dialog.tabDialog;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.specialEvents.pointsEvent;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.ranking
{
    /// <summary>
    /// Content of the ranking dialog's tabs; the tab index is the ranking type. It holds the filters
    /// that the dropdowns set (faction, level bracket, points event period), the rows of the
    /// ranking by rank position and the own player's row. A change of a filter asks for new
    /// content; scrolling to an end of the list asks for more rankings from that end.
    /// </summary>
    public class RankingTabView : ATabView
    {
        /// <summary>
        /// Raised with a rank position and a flag: true when the bottom end was reached, false at
        /// the top.
        /// </summary>
        public event GenericEvent<int, bool> RequestMoreRankings;
        /// <summary>
        /// Raised after a dropdown has already changed CurrentFilters.
        /// </summary>
        public event GenericEvent ContentUpdateRequested;
        /// <summary>
        /// Both info events carry the clicked row's rank position, not a player or alliance id.
        /// </summary>
        public event GenericEvent<int> OpenPlayerInfoDialog;
        public event GenericEvent<int> OpenAllianceInfoDialog;

        [SerializeField] private UIItemList entryList;
        [SerializeField] private RankingItemComponent entryTemplate;
        [SerializeField] private RankingItemComponent ownPlayerItem;
        [SerializeField] private GameObject joinAllianceInfo;
        [SerializeField] private GameObject noPointsEventOverlay;
        [SerializeField] private Dropdown factionDropdown;
        [SerializeField] private Dropdown levelBracketDropdown;
        [SerializeField] private Dropdown pointsEventTypeDropdown;
        [Tooltip("Banners of the top ranks, first rank first.")]
        [SerializeField] private Sprite[] rankSprites = new Sprite[0];

        /// <summary>
        /// Indexed by the faction dropdown option: option 0 means no faction filter (null) and
        /// options 1 to 3 pick a faction, so the dropdown's options must follow this order.
        /// </summary>
        private static readonly FactionEnum?[] factionOptions = { null, FactionEnum.Lion, FactionEnum.Dragon, FactionEnum.Bear };

        /// <summary>
        /// Keyed by rank, so enumeration runs in ascending rank order; UpdateEntries, FirstPosition
        /// and LastPosition rely on it.
        /// </summary>
        private readonly SortedDictionary<int, RankingItemComponent> entries = new SortedDictionary<int, RankingItemComponent>();
        private List<int[]> levelBrackets = new List<int[]>();
        private List<int[]> levelBracketsPointsEvent = new List<int[]>();

        public RankingFiltersVO CurrentFilters { get; } = new RankingFiltersVO(RankingType.Players, null, -1, 1, -1);

        public bool NoPointsEventOverlayVisible
        {
            set { noPointsEventOverlay.SetActive(value); }
        }

        public void InitLevelBrackets(List<int[]> brackets)
        {
            levelBrackets = brackets;
        }

        public void InitLevelBracketsPointsEvent(List<int[]> brackets)
        {
            levelBracketsPointsEvent = brackets;
        }

        /// <summary>
        /// The shown tab picks the ranking; the list starts empty.
        /// </summary>
        public void UpdateContent()
        {
            // The cast relies on the tab order matching RankingType. Clearing is needed because
            // rows are keyed by rank alone, so rows of the previous ranking would otherwise be
            // refilled in place or left among the new ones.
            CurrentFilters.Ranking = (RankingType)CurrentTabIndex;
            ClearRankingEntryList();
        }

        /// <summary>
        /// Points event rankings filter by period and level bracket (from bracket 0), the others by
        /// faction and level bracket (0 for all levels).
        /// </summary>
        public void SetDropdownsForType(RankingType rankingType)
        {
            bool isPointsEvent = rankingType == RankingType.PointsEvent || rankingType == RankingType.PointsEventAlliance;
            factionDropdown.gameObject.SetActive(!isPointsEvent);
            pointsEventTypeDropdown.gameObject.SetActive(isPointsEvent);

            var options = new List<string>();
            // Only other rankings get the leading "-", so the option index is the bracket itself.
            // There, option 0 gives LevelBracket 0, which RankingFiltersVO treats as OVERALL. In
            // points event rankings, option 0 is the first bracket and LevelBracket 0 filters by
            // it.
            if (!isPointsEvent)
            {
                options.Add("-");
            }
            foreach (int[] bracket in isPointsEvent ? levelBracketsPointsEvent : levelBrackets)
            {
                options.Add(bracket[0] + " - " + bracket[1]);
            }
            levelBracketDropdown.ClearOptions();
            levelBracketDropdown.AddOptions(options);
            // Mathf.Max shows the unset bracket -1 as option 0.
            levelBracketDropdown.value = Mathf.Max(CurrentFilters.LevelBracket, 0);
        }

        public void SetPointEventDropdowns(RankingFiltersVO filters)
        {
            // The inverse of UI_OnPointsEventTypeChanged: the option index equals the
            // PointsEventType value.
            pointsEventTypeDropdown.value = (int)filters.PointsEventType;
            levelBracketDropdown.value = Mathf.Max(filters.LevelBracket, 0);
        }

        public void SetStartingPosition(int startingPosition)
        {
            CurrentFilters.StartingPosition = startingPosition;
        }

        /// <summary>
        /// The join info and the own row replace each other; the other method swaps them back.
        /// </summary>
        public void ShowJoinAllianceInfo()
        {
            joinAllianceInfo.SetActive(true);
            ownPlayerItem.gameObject.SetActive(false);
        }

        public void ShowPlayerRankingItem()
        {
            joinAllianceInfo.SetActive(false);
            ownPlayerItem.gameObject.SetActive(true);
        }

        /// <summary>
        /// Null shows the own row without a rank.
        /// </summary>
        public void SetRankingOfOwnPlayer(RankingEntryVO entry, RankingType rankingType)
        {
            if (entry == null)
            {
                ownPlayerItem.SetPlayerExistsInRanking(false);
                return;
            }
            ownPlayerItem.SetPlayerExistsInRanking(true);
            Fill(ownPlayerItem, entry, rankingType);
        }

        /// <summary>
        /// The reason picks the text of the empty own row: 0 other faction, 1 other level bracket.
        /// </summary>
        public void SetEmptyRankingOfOwnPlayer(int reason)
        {
            ownPlayerItem.SetPlayerExistsInRanking(false, reason);
        }

        /// <summary>
        /// Adds or refreshes the row of each entry's rank position and keeps the rows in rank order.
        /// </summary>
        public void UpdateEntries(List<RankingEntryVO> rankingEntries, RankingType rankingType)
        {
            foreach (RankingEntryVO entry in rankingEntries)
            {
                RankingItemComponent item;
                if (!entries.TryGetValue(entry.Index, out item))
                {
                    // A new rank gets a fresh copy of the template, shown and wired to the click
                    // handler once. An existing rank is only refilled, so a repeated rank never
                    // adds a second row.
                    item = Instantiate(entryTemplate.gameObject).GetComponent<RankingItemComponent>();
                    item.gameObject.SetActive(true);
                    item.RankingItemClicked += OnRankingItemClicked;
                    entries.Add(entry.Index, item);
                    entryList.AddElement(item.Transform);
                }
                Fill(item, entry, rankingType);
            }

            // The sibling order is rewritten from the sorted keys because new rows are added at
            // the list's end. For example, rows 51 to 100 followed by rows 1 to 50 are reordered 1
            // to 100 before RepositionNow.
            int sibling = 0;
            foreach (RankingItemComponent item in entries.Values)
            {
                item.transform.SetSiblingIndex(sibling++);
            }
            entryList.RepositionNow();
        }

        public void ClearRankingEntryList()
        {
            // The keys are copied first: the overload removes from entries, and removing while
            // enumerating the live Keys collection would throw.
            ClearRankingEntryList(new List<int>(entries.Keys));
        }

        public void ClearRankingEntryList(List<int> rankPositions)
        {
            foreach (int position in rankPositions)
            {
                RankingItemComponent item;
                if (entries.TryGetValue(position, out item))
                {
                    entries.Remove(position);
                    entryList.RemoveElement(item.Transform);
                    Destroy(item.gameObject);
                }
            }
        }

        public void UI_OnFactionChanged(int option)
        {
            CurrentFilters.Faction = factionOptions[option];
            ContentUpdateRequested.Fire();
        }

        public void UI_OnLevelBracketChanged(int option)
        {
            CurrentFilters.LevelBracket = option;
            ContentUpdateRequested.Fire();
        }

        /// <summary>
        /// Another period has its own default bracket, so the bracket is unset again.
        /// </summary>
        public void UI_OnPointsEventTypeChanged(int option)
        {
            CurrentFilters.PointsEventType = (PointsEventType)option;
            CurrentFilters.LevelBracket = -1;
            ContentUpdateRequested.Fire();
        }

        /// <summary>
        /// With rows 51 to 100 loaded, the top asks from 51 with false and the bottom from 101 with
        /// true. An empty list asks for nothing.
        /// </summary>
        public void UI_OnScrolledToTop()
        {
            if (entries.Count > 0)
            {
                RequestMoreRankings.Fire(FirstPosition(), false);
            }
        }

        public void UI_OnScrolledToBottom()
        {
            if (entries.Count > 0)
            {
                RequestMoreRankings.Fire(LastPosition() + 1, true);
            }
        }

        private int FirstPosition()
        {
            // The first key of the sorted dictionary is the lowest loaded rank; 0 is returned only
            // for an empty list, which the scroll handlers never pass on.
            foreach (int position in entries.Keys)
            {
                return position;
            }
            return 0;
        }

        private int LastPosition()
        {
            // Walks all keys to reach the highest rank.
            int last = 0;
            foreach (int position in entries.Keys)
            {
                last = position;
            }
            return last;
        }

        private void Fill(RankingItemComponent item, RankingEntryVO entry, RankingType rankingType)
        {
            // Ranks 1 to rankSprites.Length take the matching banner (rank 1 uses index 0). With
            // three sprites, rank 4 and ranks below 1 get none.
            Sprite rankSprite = entry.Index >= 1 && entry.Index <= rankSprites.Length ? rankSprites[entry.Index - 1] : null;
            item.SetInformation(entry.Index, entry.EntryName, entry.EntryTagline, entry.Faction, entry.Score, entry.IsOwnPlayer, rankSprite, 0, rankingType);
        }

        private void OnRankingItemClicked(RankingItemComponent item)
        {
            // The dialog type follows the current tab, not the clicked entry.
            if (CurrentFilters.IsAlliance)
            {
                OpenAllianceInfoDialog.Fire(item.RankPosition);
            }
            else
            {
                OpenPlayerInfoDialog.Fire(item.RankPosition);
            }
        }
    }
}
