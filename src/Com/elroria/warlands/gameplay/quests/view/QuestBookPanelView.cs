using System.Collections;
using com.elroria.warlands.gameplay.quests.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.quests.view
{
    /// <summary>
    /// The castle's quest book in the HUD ("QuestBookPanel"): the recommended quest with its
    /// progress (hidden while there is none), the daily activity chest and the event stream.
    /// </summary>
    public class QuestBookPanelView : APanelScreenView
    {
        [SerializeField]
        private GameObject recommendedQuest;

        [SerializeField]
        private Text questText;

        [SerializeField]
        private Text progressText;

        public event GenericEvent DailyActivityChestClicked;

        public event GenericEvent EventStreamClicked;

        public void SetRecommendedQuest(QuestVO quest)
        {
            recommendedQuest.SetActive(quest != null);
            if (quest != null)
            {
                questText.text = Localize.Text(quest.DescriptionTextId, new Hashtable { { "{AMOUNT}", Localize.Number(quest.TargetAmount) } });
                progressText.text = Localize.Number(quest.CurrentAmount) + "/" + Localize.Number(quest.TargetAmount);
            }
        }

        public void UI_OnDailyActivityChestClicked()
        {
            DailyActivityChestClicked.Fire();
        }

        public void UI_OnEventStreamClicked()
        {
            EventStreamClicked.Fire();
        }
    }
}
