/*
 * Rebuilds the kingdom buttons on each ShowKingdoms call: buttons from the previous call are
 * destroyed, then one clone of the hidden template is added per kingdom, in list order. Clicks go
 * through KingdomButtonClicked, which the mediator sets on open and clears on close.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.kingdoms.view
{
    /// <summary>
    /// Dialog listing kingdoms to choose from: one button per kingdom, made from the template and
    /// named after its kingdom; a click raises KingdomButtonClicked with that kingdom.
    /// </summary>
    public class KingdomChooseDialogView : ADialogScreenView
    {
        [SerializeField]
        private Button kingdomButtonTemplate;

        private readonly List<Button> kingdomButtons = new List<Button>();

        public GenericEvent<KingdomType> KingdomButtonClicked { get; set; }

        public void ShowKingdoms(List<KingdomType> kingdoms)
        {
            foreach (Button button in kingdomButtons)
            {
                Destroy(button.gameObject);
            }
            kingdomButtons.Clear();
            // The template is hidden on every call, so only clones show and an empty list leaves
            // no button.
            kingdomButtonTemplate.gameObject.SetActive(false);

            foreach (KingdomType kingdom in kingdoms)
            {
                // Cloned under the template's parent, so clones share its layout.
                Button button = Instantiate(kingdomButtonTemplate, kingdomButtonTemplate.transform.parent);
                button.name = kingdom.ToString();
                button.gameObject.SetActive(true);
                KingdomType chosen = kingdom;
                // The event is read at click time, so whichever handler is set then receives the
                // kingdom captured for this button.
                button.onClick.AddListener(() => KingdomButtonClicked.Fire(chosen));
                kingdomButtons.Add(button);
            }
        }
    }
}
