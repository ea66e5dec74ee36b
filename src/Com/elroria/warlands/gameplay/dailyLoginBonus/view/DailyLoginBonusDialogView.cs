/*
 * Fills the daily login bonus dialog with a scrollable list of four weeks of seven reward days,
 * scrolls so the current day is in view, and passes clicks on the collect button out through an
 * event. Setup runs SetupRewards, which builds one week element per week and calls SetupReward for
 * each of its days. SetupReward fills a pooled day item through the reward factory and, for the
 * current day only, writes back the vertical scroll offset that SetupRewards applies last. The
 * collect button text gets the day number as its {DAY} placeholder value.
 */
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.dailyLoginBonus;
using com.elroria.warlands.gameplay.components;
using com.elroria.warlands.gameplay.dailyLoginBonus.components;
using com.elroria.warlands.gameplay.rewards.factory;
using com.elroria.warlands.gameplay.rewards.vo;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils.attributes;
using System.Collections;
using UnityEngine;

namespace com.elroria.warlands.gameplay.dailyLoginBonus.view
{
    public class DailyLoginBonusDialogView : ADialogScreenView
    {
        [SerializeField]
        [Header("Component References")]
        protected UILocalizeText collectButtonLocalizeText;

        [SerializeField]
        protected UIItemList rewardList;

        [Header("Prefabs")]
        [SerializeField]
        protected DailyLoginBonusRewardComponent rewardItemPrefab;

        [SerializeField]
        protected DailyLoginBonusRewardWeekComponent rewardWeekComponentPrefab;

        [SerializeField]
        [LocalizedString]
        [Header("Toast")]
        public string ToastTitle;

        [Header("Pool")]
        [SerializeField]
        protected PoolComponent dayPool;

        /// <summary>
        /// Raised by UI_OnCollectRewardsClicked; this view does nothing else on the click.
        /// </summary>
        public event GenericEvent CollectRewardsClickedEvent;

        /// <summary>
        /// day is the 1-based day the player is on; it decides which reward is highlighted, which
        /// week gets focus and what the button text shows.
        /// </summary>
        public void Setup(DailyLoginBonusRewardSetXmlNodeVO rewardSet, int day, GenericRewardFactory genericRewardFactory)
        {
            SetupRewards(rewardSet, day, genericRewardFactory);
            SetCollectButtonText(day);
        }

        private void SetupRewards(DailyLoginBonusRewardSetXmlNodeVO rewardSet, int currentDay,
            GenericRewardFactory genericRewardFactory)
        {
            // The prefabs stay inactive, so they never show as items themselves. Week instances
            // are activated after cloning, and day items come from dayPool; rewardItemPrefab is
            // used only to read the item height.
            rewardWeekComponentPrefab.gameObject.SetActive(false);
            rewardItemPrefab.gameObject.SetActive(false);

            // day number for current day (starting with 1)
            // (0-based index / days per week) + 1 = week number (starting with 1)
            float weekItemOffetY = 0;
            // Mathf.Max with a single argument returns it, so four weeks, 28 days in all, are
            // built.
            int loopCount = Mathf.Max(4);
            for (int weekIndex = 0; weekIndex < loopCount; weekIndex++)
            {
                var weekInstance = Object.Instantiate(rewardWeekComponentPrefab);
                // Each week is added to the list before its days are filled, so the list holds the
                // weeks in order from week 1.
                rewardList.AddElement(weekInstance.transform as RectTransform);
                weekInstance.gameObject.SetActive(true);
                for (int dayIndex = 0; dayIndex < 7; dayIndex++)
                {
                    SetupReward(weekInstance, rewardSet, currentDay, weekIndex, dayIndex, genericRewardFactory,
                        ref weekItemOffetY);
                }
            }

            // Lays out the added weeks now, before the focus and scroll below act on them.
            rewardList.RepositionNow();

            // Example: day 10 gives (9 / 7) + 1 = 2, and days 1 to 7 give week 1. The day is
            // shifted to 0-based first so that day 7 still falls in week 1.
            int weekNumberCurrent = (currentDay - 1) / 7 + 1;
            rewardList.FocusOnItem(weekNumberCurrent);
            // weekItemOffetY stays 0 unless the current day fell within the 28 days built above.
            rewardList.Scroll(new Vector2(0, weekItemOffetY));
        }

        private void SetupReward(DailyLoginBonusRewardWeekComponent weekComponent,
            DailyLoginBonusRewardSetXmlNodeVO rewardSet, int currentDay, int week, int dayInWeek,
            GenericRewardFactory genericRewardFactory, ref float scrollOffsetY)
        {
            // 1-based day number across all weeks; for example, week 1 (the second week) with
            // dayInWeek 3 gives 1 * 7 + 3 + 1 = 11.
            int currentDayNumber = week * 7 + dayInWeek + 1;
            var dayReward = rewardSet.GetRewardForDay(currentDayNumber);

            // Error::Dev - something went wrong
            if (dayReward == null)
            {
                return;
            }

            int rewardLine = dayInWeek / weekComponent.MaxRewardsPerLine;
            var go = dayPool.GetFromPool();
            // An empty pool leaves this day without an item and leaves the scroll offset
            // unchanged.
            if (go == null)
            {
                return;
            }

            DailyLoginBonusRewardComponent dailyLoginBonusRewardComponent =
                go.GetComponent<DailyLoginBonusRewardComponent>();
            // The component the factory returns replaces the one taken from the pooled object. The
            // reward is built from the day's item ID and amount, with weekComponent[rewardLine] as
            // its target.
            dailyLoginBonusRewardComponent = genericRewardFactory.SetupReward
                <DailyLoginBonusRewardComponent, RewardVO>(new RewardVO(dayReward.XmlID, dayReward.Amount, "player"), weekComponent[rewardLine],
                dailyLoginBonusRewardComponent);

            // Passes both the item's own day number and the player's current day.
            dailyLoginBonusRewardComponent.SetupDailyLoginData(currentDayNumber, currentDay);

            // Only the current day writes the offset, so the value left after the loop belongs to
            // today.
            if (currentDayNumber == currentDay)
            {
                // Negative offset of one item height for each layout line below this day's line.
                // With 3 lines and an item height of 200, rewardLine 0 gives -200 * 2 = -400, and
                // the last line gives 0.
                scrollOffsetY = -((RectTransform)rewardItemPrefab.transform).sizeDelta.y *
                                (weekComponent.RewardLayoutLineCount - 1 - rewardLine);
            }
        }

        private void SetCollectButtonText(int day)
        {
            // Supplies the day as the value for the {DAY} placeholder.
            collectButtonLocalizeText.Hashtable = new Hashtable {{"{DAY}", day}};
        }

        public void UI_OnCollectRewardsClicked()
        {
            CollectRewardsClickedEvent.Fire();
        }
    }
}
