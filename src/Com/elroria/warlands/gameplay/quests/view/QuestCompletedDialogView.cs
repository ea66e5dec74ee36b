using com.elroria.warlands.gameplay.quests.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.quests.view
{
    /// <summary>
    /// The dialog of a completed quest ("QuestCompletedDialog"): the quest's description and the
    /// collect button.
    /// </summary>
    public class QuestCompletedDialogView : ADialogScreenView
    {
        [SerializeField]
        private Text descriptionText;

        public GenericEvent CollectClickedEvent { get; set; }

        public void SetData(QuestVO quest)
        {
            descriptionText.text = Localize.Text(quest.DescriptionTextId);
        }

        public void UI_OnCollectClicked()
        {
            CollectClickedEvent.Fire();
        }
    }
}
