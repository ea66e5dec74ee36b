/*
 * Drives one row of a battle's hero list: hero name and attack power, an optional player name with
 * an info button, one toggle per tool, a buy-boosters button and a blocker overlay. SetTools and
 * SetPlayerName attach listeners that raise the row's events with its ID. GetToolsConfiguration
 * reads the toggles back in the order SetTools filled them.
 */
using System.Collections.Generic;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.battles {
    public class BattleHeroListItemComponent : MonoBehaviour {
        /// <summary>
        /// Set by the owner; the event handlers read it when they fire, not when they are attached.
        /// </summary>
        [HideInInspector]
        public int ID;
        [SerializeField]
        private Text heroNameText;
        [SerializeField]
        private Text playerNameText;
        [SerializeField]
        private Button playerInfoButton;
        [SerializeField]
        private Text heroAttackPowerText;
        [SerializeField]
        private GameObject playerNameHolderGameObject;

        [SerializeField]
        private Toggle heroToggle;
        [SerializeField]
        private List<Toggle> toolsToggles;

        [SerializeField]
        private Button buyBoostersButton;

        [SerializeField]
        private GameObject blockerHolder;

        [SerializeField]
        private UILocalizeText blockerText;

        public string HeroName {
            get { return heroNameText.text; }
            set { heroNameText.text = value; }
        }

        public string HeroAttackPower {
            get { return heroAttackPowerText.text; }
            set { heroAttackPowerText.text = value; }
        }

        public Toggle HeroToggle {
            get {
                return heroToggle;
            }

            set {
                heroToggle = value;
            }
        }


        //events
        public event GenericEvent<int, BattleHeroListItemComponent> OnToolsChanged;
        public event GenericEvent<int> OnPlayerInfo;
        public event GenericEvent<int> OnBuyBoostersButtonClicked;


        /// <summary>
        /// Does nothing unless the name holder exists. Listeners are added, not replaced, so each
        /// call attaches one more handler, each carrying the playerId captured in that call.
        /// </summary>
        public void SetPlayerName(string playerName, int playerId) {
            if (playerNameHolderGameObject != null) {
                playerNameHolderGameObject.SetActive(true);
                if (playerNameText != null) {
                    playerNameText.text = playerName;
                    playerInfoButton.onClick.AddListener(delegate { OnPlayerInfo.Fire(playerId); });
                }
                
            }
        }

        /// <summary>
        /// Toggles are filled only when the array length equals the toggle count; {true, false}
        /// with two toggles turns the first on and the second off. If the counts differ, the
        /// toggles keep their state and get no listeners, but the boosters listener is still added.
        /// </summary>
        public void SetTools(bool[] currentTools) {
            if (toolsToggles == null) {
                return;
            }

            if (currentTools.Length == toolsToggles.Count) {
                for (int i = 0; i < toolsToggles.Count; i++) {
                    // isOn is set before this listener is added, so the initial value does not
                    // raise OnToolsChanged through it; the handler ignores the new value.
                    toolsToggles[i].isOn = currentTools[i];
                    toolsToggles[i].onValueChanged.AddListener(value => OnToolsChanged.Fire(ID, this));
                }
            }

            if (buyBoostersButton != null) {
                buyBoostersButton.onClick.AddListener(delegate { OnBuyBoostersButtonClicked.Fire(ID); });
            }
        }

        /// <summary>
        /// If SetTools has already attached listeners, turning an on toggle off here raises
        /// onValueChanged and therefore OnToolsChanged.
        /// </summary>
        public void DisableTools() {
            for (int i = 0; i < toolsToggles.Count; i++) {
                toolsToggles[i].isOn = false;
                toolsToggles[i].interactable = false;
            }
            buyBoostersButton.gameObject.SetActive(false);
        }

        /// <summary>
        /// Returns a new list in toggle order; with no toggles it is empty.
        /// </summary>
        public List<bool> GetToolsConfiguration() {
            List<bool> currentTools = new List<bool>();
            for (int i = 0; i < toolsToggles.Count; i++) {
                currentTools.Add(toolsToggles[i].isOn);
            }

            return currentTools;
        }

        /// <summary>
        /// A null key hides the blocker; any other key shows it and passes the key to the localized
        /// text.
        /// </summary>
        public void SetBlockerText(string textId) {
            if (textId != null) {
                blockerHolder.gameObject.SetActive(true);
                blockerText.SetKey(textId, 0);
            } else {
                blockerHolder.gameObject.SetActive(false);
            }
        }

    }
}
