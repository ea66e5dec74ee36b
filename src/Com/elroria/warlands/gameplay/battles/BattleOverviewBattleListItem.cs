/*
 * Drives one row of a battle overview list: attacker and defender with their alliances, supporter
 * counts, a power balance slider, a remaining-time label that counts down, and a join marker. A
 * click on the row's Button raises OnClickedOverviewInfo with Id. The click listener is built once
 * in Awake, attached in OnEnable and removed in OnDisable.
 */
using UnityEngine;
using System.Collections;
using com.elroria.warlands.uiWidgets.vos;
using UnityEngine.UI;
using UnityEngine.Events;
using com.elroria.warlands.uiWidgets;
using Elroria.Core.Localization;
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.gameplay.battles
{
    [RequireComponent(typeof(Button))]
    public class BattleOverviewBattleListItem : MonoBehaviour
    {
        [SerializeField] private Text attackerText;
        [SerializeField] private Text defenderText;

        [SerializeField] private UILocalizeText attackerSupporters;
        [SerializeField] private UILocalizeText defenderSupporters;

        [SerializeField] private Slider powerBalanceBar;
        [SerializeField] private UILocalizeText battleTimeText;

        [SerializeField] private GameObject joinBattleGameObject;

        private Button overViewButton;
        private UnityAction overViewClickAction;

        private int remainingBattleTime;
        public int Id { get; set; }

        public event GenericEvent<int> OnClickedOverviewInfo;

        protected void Awake()
        {
            overViewButton = GetComponent<Button>();
            // Kept in a field because RemoveListener removes only the same delegate instance that
            // was added; a new lambda created in OnDisable would leave the old one attached.
            overViewClickAction = () =>
            {
                OnClickedOverviewInfo.Invoke(this.Id);
            };
        }

        /// <summary>
        /// Awake has already run, so the button and the action exist; pairing with OnDisable keeps
        /// one listener across disable and enable cycles.
        /// </summary>
        protected void OnEnable()
        {
            overViewButton.onClick.AddListener(overViewClickAction);
        }

        protected void OnDisable()
        {
            overViewButton.onClick.RemoveListener(overViewClickAction);
        }

        /// <summary>
        /// Drops all subscribers so the destroyed row holds no references to them.
        /// </summary>
        protected void OnDestroy()
        {
            OnClickedOverviewInfo = null;
        }

        /// <summary>
        /// Writes two lines, player name then alliance name, for example "Name\nAlliance".
        /// </summary>
        public void SetAttackerText(BattleParticipantVO attackerVO)
        {
            attackerText.text = attackerVO.PlayerName;
            attackerText.text += "\n" + attackerVO.AllianceName;
        }

        /// <summary>
        /// Replaces the whole token table; the {AMOUNT} and {MAX} keys carry the counts for the
        /// localized text.
        /// </summary>
        public void SetAttackerSupporters(int supporters, int maxSupporters)
        {
            attackerSupporters.Hashtable = new Hashtable()
            {
                { "{AMOUNT}", supporters },
                { "{MAX}", maxSupporters }
            };
        }

        public void SetDefenderText(BattleParticipantVO defenderVO)
        {
            defenderText.text = defenderVO.PlayerName;
            defenderText.text += "\n" + defenderVO.AllianceName;
        }

        public void SetDefenderSupporters(int supporters, int maxSupporters)
        {
            defenderSupporters.Hashtable = new Hashtable()
            {
                { "{AMOUNT}", supporters },
                { "{MAX}", maxSupporters }
            };
        }

        /// <summary>
        /// Unity's Slider clamps the value to its own minimum and maximum.
        /// </summary>
        public void SetBattleBalance(float power)
        {
            powerBalanceBar.value = power;
        }

        /// <summary>
        /// Stores the seconds as the starting point for DecreaseBattleTimeBySeconds and formats
        /// them with the short duration option.
        /// </summary>
        public void SetBattleTime(int timeInSeconds)
        {
            remainingBattleTime = timeInSeconds;
            battleTimeText.Hashtable = new Hashtable()
            {
                { "{TIME}", Localize.Duration(timeInSeconds, LocalizeDurationOptions.Short) }
            };
        }

        /// <summary>
        /// Subtracts and floors at zero: 5 remaining minus 10 gives -5, which is stored and shown
        /// as 0. Before any SetBattleTime call, the count starts at 0.
        /// </summary>
        public void DecreaseBattleTimeBySeconds(int seconds)
        {
            remainingBattleTime -= seconds;
            remainingBattleTime = remainingBattleTime < 0 ? 0 : remainingBattleTime;
            
            battleTimeText.Hashtable = new Hashtable()
            {
                { "{TIME}", Localize.Duration(remainingBattleTime, LocalizeDurationOptions.Short) }
            };
        }

        public void SetJoinFight(bool active)
        {
            joinBattleGameObject.SetActive(active);
        }
    }
}
