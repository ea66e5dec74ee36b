/*
 * Holds the rows of the battles tab, one per battle ID, under a UIItemList, and shows or hides an
 * empty-list warning. A row is created on first request at the given sibling index and reused
 * afterwards. Update counts every row's battle timer down once per elapsed real second.
 */
namespace com.elroria.warlands.gameplay.battles
{
    using System.Collections.Generic;
    using com.elroria.warlands.commons.view.dialog.tabDialog;
    using com.elroria.warlands.uiWidgets;
    using UnityEngine;

    public class BattleOverviewBattlesTabView : ATabView
    {
        [SerializeField]
        private BattleOverviewBattleListItem listItem;

        [SerializeField]
        private UIItemList parentListItem;

        [SerializeField]
        private GameObject emptyListWarning;

        /// <summary>
        /// Created in Awake, so the other methods rely on Awake having run.
        /// </summary>
        private Dictionary<int, BattleOverviewBattleListItem> listItems;

        private float passedTime;

        protected void Awake()
        {
            listItems = new Dictionary<int, BattleOverviewBattleListItem>();

            passedTime = 0f;
        }

        protected void Update()
        {
            // Unscaled time keeps the countdown independent of time scale. At most one tick
            // happens per frame and the remainder carries over: after a 2.5 s frame, passedTime
            // drops to 1.5, and the next frame ticks again.
            passedTime += Time.unscaledDeltaTime;
            if (passedTime > 1)
            {
                Dictionary<int, BattleOverviewBattleListItem>.Enumerator enumerator = listItems.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    enumerator.Current.Value.DecreaseBattleTimeBySeconds(1);
                }

                passedTime -= 1f;
            }
        }

        public void CreateEmptyListWarning()
        {
            emptyListWarning.SetActive(true);
        }

        /// <summary>
        /// Any row request hides the empty warning. position sets the sibling index only for a new
        /// row; an existing row keeps its place.
        /// </summary>
        public BattleOverviewBattleListItem GetBattleItem(int id, int position)
        {
            if (emptyListWarning != null)
            {
                emptyListWarning.SetActive(false);
            }

            if (!listItems.TryGetValue(id, out BattleOverviewBattleListItem overviewBattleListItem))
            {
                overviewBattleListItem = Instantiate(listItem);
                overviewBattleListItem.transform.name = id.ToString();
                overviewBattleListItem.Id = id;
                overviewBattleListItem.transform.SetParent(parentListItem.transform, false);
                overviewBattleListItem.transform.SetSiblingIndex(position);
                listItems.Add(id, overviewBattleListItem);
            }

            return overviewBattleListItem;
        }

        public void SetBattleItemActive(int id, bool active)
        {
            if (listItems.TryGetValue(id, out BattleOverviewBattleListItem item))
            {
                item.gameObject.SetActive(active);
            }
        }

        public void RemoveBattleItem(int id)
        {
            if (listItems.TryGetValue(id, out BattleOverviewBattleListItem item))
            {
                Destroy(item.gameObject);
                listItems.Remove(id);

                // Removing the last row shows the empty warning again.
                if (listItems.Count == 0 && emptyListWarning != null)
                {
                    CreateEmptyListWarning();
                }
            }
        }

        public void UpdateBattlePowerBalance(int battleId, float powerBalance)
        {
            if (listItems.TryGetValue(battleId, out BattleOverviewBattleListItem item))
            {
                item.SetBattleBalance(powerBalance);
            }
        }

        public void RepositionListItems()
        {
            parentListItem.RepositionNow(true);
        }
    }
}
