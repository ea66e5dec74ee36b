/*
 * Row widget for one hero in a hero list. It shows the portrait, level, name and assigned-unit
 * count, and exposes the selection highlight, an unavailable overlay and click wiring.
 */
using System.Collections;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.heroCave.view.components
{
    public class HeroCaveHeroItemComponent : MonoBehaviour {

        [Header("Hero Data")]
        [SerializeField]
        private Image heroPortraitImage;
        [SerializeField]
        private Text heroLevelText;
        [SerializeField]
        private Text heroNameText;
        [SerializeField]
        private uiWidgets.UILocalizeText heroDefenseDamage;

        [Header("State")]
        [SerializeField]
        private GameObject unavailableOverlay;
        [SerializeField]
        private GameObject highlight;
        [SerializeField]
        private Button button;

        public void SetHeroData(Sprite portrait, int level, string heroName)
        {
            heroPortraitImage.sprite = portrait;
            heroLevelText.text = Localize.Number(level);
            heroNameText.text = heroName;
        }

        public void SetAssignedUnits(int assignedUnits)
        {
            // The count is formatted with Localize.Number before it fills the {AMOUNT} key.
            heroDefenseDamage.Hashtable = new Hashtable { { "{AMOUNT}", Localize.Number(assignedUnits) } };
        }

        /// <summary>
        /// The selection is stored only as the highlight's active flag, so the getter reads back
        /// whatever was last set.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return highlight.gameObject.activeSelf;
            }
            set
            {
                highlight.gameObject.SetActive(value);
            }
        }

        public bool IsAvailable
        {
            set
            {
                // Write-only; false shows the overlay.
                unavailableOverlay.gameObject.SetActive(!value);
            }
        }
        /// <summary>
        /// Each assignment adds another listener rather than replacing the last one, so assigning
        /// twice makes one click run both actions.
        /// </summary>
        public UnityEngine.Events.UnityAction ClickAction
        {
            set
            {
                button.onClick.AddListener(value);
            }
        }

        public Button Button
        {
            get
            {
                return button;
            }
        }
    }
}
