/*
 * Drives the battle preparation dialog: it fills the main attacker and defender list items, the
 * power balance, battle type, countdown, outpost loot, honor hints and support tooltip, and passes
 * button clicks on to listeners through its events. Update counts the battle time down once per
 * real second and, while an outpost is set, redraws its occupation time and loot whenever the
 * whole-second value changes. CanSupportAttacker and CanSupportDefender are read by the
 * participant, power balance and supporter methods, so they must be set before those methods are
 * called.
 */
#region

using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.formulas;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.specialEvents.resourceTrader;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.attributes;
using static Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;
using Input = UnityEngine.Input;
using com.elroria.warlands.callOuts;

#endregion

namespace com.elroria.warlands.gameplay.battles
{
    public class BattlePreparationDialogView : ADialogScreenView
    {
        /// <summary>
        /// Raised from UI_OnUnitBoostersChange with the entity id, the item's current tool
        /// configuration, its entity type and the attacker flag.
        /// </summary>
        public event GenericEvent<int, List<bool>, DataEntityTypeType, bool> OnUnitBoostersChanged;

        public event GenericEvent OnSupportBattle;

        public event GenericEvent<int> OnPlayerInfo;

        public event GenericEvent<int> OnBuyUnitBoosters;

        public event GenericEvent OnAddHeroes;

        /// <summary>
        /// The argument is true when the attacker supporters button was clicked and false for the
        /// defender one.
        /// </summary>
        public event GenericEvent<bool> OnShowSupporters;

        [SerializeField] private Button btnAddTools;
        [SerializeField] private UILocalizeText battleTypeText;
        [SerializeField] private TextIdCallOutComponent battleInfoCallout;
        [SerializeField] private BattlePreparationListItem mainAttackerItem;
        [SerializeField] private BattlePreparationListItem mainDefenderItem;

        [SerializeField] private Button attackerSupportersButton;
        [SerializeField] private UILocalizeText attackerSupporterAmount;
        [SerializeField] private Button attackerAddSupportersButton;

        [SerializeField] private Button defenderSupportersButton;
        [SerializeField] private UILocalizeText defenderSupporterAmount;
        [SerializeField] private Button defenderAddSupportersButton;

        /// <summary>
        /// Always shows the attacker's share of the total power, whichever side the player can
        /// support.
        /// </summary>
        [SerializeField] private Slider powerBalanceBar;
        [SerializeField] private UILocalizeText battleChancesText;
        [SerializeField] private Text totalAttackPowerText;
        [SerializeField] private Text totalDefensePowerText;
        [SerializeField] private UILocalizeText battleTimeText;

        [SerializeField] private Button joinFightButton;
        [SerializeField] private TextCallOutComponent supportTooltip;

        [SerializeField] private GameObject tierList;

        [Header("Outpost")]
        [SerializeField] private GameObject outpostContainer;
        [SerializeField] private Image outpostResourceIcon;
        [SerializeField] private Text outpostLootText;
        [SerializeField] private Text outpostOccupationTimeText;


        [Header("Footer - Honor Notification")]
        [SerializeField] private GameObject honorContainer;

        [SerializeField] private TextIdCallOutComponent attackerCallOut;
        [SerializeField] private TextIdCallOutComponent defenderCallOut;

        [SerializeField] private UILocalizeText honorGainFullText;
        [SerializeField] private GameObject honorGainFullHolder;

        [SerializeField] private UILocalizeText honorGainLessText;
        [SerializeField] private GameObject honorGainLessHolder;

        [SerializeField] private UILocalizeText honorLossText;
        [SerializeField] private GameObject honorLossHolder;

        /// <summary>
        /// These text ids are resolved with Localize.Text in ChangeSupportTooltip, one for each
        /// handled BattleErrorType.
        /// </summary>
        [SerializeField]
        [LocalizedString]
        private string heroInCaveTextId;

        [LocalizedString]
        [SerializeField] private string heroWithoutTroopsTextId;

        [SerializeField]
        [LocalizedString]
        private string heroAlreadyFightingTextId;

        [LocalizedString]
        [SerializeField] private string supportAssaultBattleTextId;

        [LocalizedString]
        [SerializeField] private string supportLimitReachedTextId;

        [SerializeField]
        [LocalizedString]
        private string noHeroSelectedTextId;

        /// <summary>
        /// Remaining battle time in seconds. While it is zero, Update does not advance the
        /// countdown.
        /// </summary>
        private int currentBattleTime;

        public bool TierListVisibility
        {
            get
            {
                return tierList.activeSelf;
            }
            set
            {
                tierList.SetActive(value);
            }
        }

        /// <summary>
        /// Decides which main item is highlighted as allied, from whose side the battle chances are
        /// computed, and whether the add supporters button shows for that side.
        /// </summary>
        public bool CanSupportAttacker { get; set; }
        public bool CanSupportDefender { get; set; }
        public KingdomType KingdomType { get; set; }

        /// <summary>
        /// Real seconds gathered toward the next one-second countdown step.
        /// </summary>
        private float passedTime;

        /// <summary>
        /// While this is non-null, Update recomputes the outpost occupation time and loot each
        /// frame.
        /// </summary>
        private OutpostVO outpost;
        /// <summary>
        /// The whole-second value last written to the outpost texts. SetupOutpostData sets it to -1
        /// so the next check always redraws.
        /// </summary>
        private int displayedSeconds;

        protected void Update()
        {
            if (currentBattleTime != 0)
            {
                // Unscaled delta time keeps the countdown running at real-time speed even when
                // Time.timeScale is changed.
                passedTime += Time.unscaledDeltaTime;
                if (passedTime > 1f)
                {
                    DecreaseBattleTimeBySeconds(1);
                    // Subtracting one instead of resetting to zero keeps the leftover fraction.
                    // For example, 1.02 accumulated becomes 0.02 and counts toward the next
                    // second.
                    passedTime -= 1;
                }
            }            
            
            if (outpost != null)
            {
                // Remaining occupation time is rounded up and clamped at zero. For example, 12.3
                // seconds left shows as 13, and a timestamp in the past shows as 0.
                var seconds = Mathf.Max(0, Mathf.CeilToInt(outpost.OccupationEndTimestamp - TimeUtil.RealTimeSinceStartup));
                if (seconds != displayedSeconds)
                {
                    displayedSeconds = seconds;
                    outpostOccupationTimeText.text = Localize.Duration(seconds, LocalizeDurationOptions.Short);
                    // Projected loot is the kill reward plus production for each remaining second.
                    // For example, KillRewardAmount 100, ProductionAmount 5 and 13 seconds give
                    // 165.
                    outpostLootText.text = Localize.Number(outpost.KillRewardAmount + outpost.ProductionAmount * seconds);
                }
            }
        }

        #region UI Update

        public void SetupMainAttacker(BattleParticipantVO attacker)
        {
            // The player id is set before the shared setup, so the player info click of this item
            // can report it.
            mainAttackerItem.PlayerId = attacker.PlayerId;
            SetParticipantValues(attacker, mainAttackerItem, CanSupportAttacker);
        }

        public void SetupMainDefender(BattleParticipantVO defender)
        {
            mainDefenderItem.PlayerId = defender.PlayerId;
            SetParticipantValues(defender, mainDefenderItem, CanSupportDefender);
            // The add tools button is shown only when the defender is a hero.
            btnAddTools.gameObject.SetActive(defender.EntityType == DataEntityTypeType.HERO);
        }

        /// <summary>
        /// Fills one list item from a participant and wires its events back to this view. isAlllied
        /// only controls the highlight.
        /// </summary>
        public void SetParticipantValues(BattleParticipantVO participant, BattlePreparationListItem listItem, bool isAlllied)
        {

            // Listeners are added again at the end of this method. Clearing tool listeners first
            // keeps a repeated setup on the same item from firing tool changes twice; the player
            // info and buy booster listeners are removed just before they are added again.
            listItem.RemoveAllToolListeners();
            listItem.SetPlayerName(participant.PlayerName);

            // Entity types other than these three leave the item's image and hero name as they
            // were.
            switch (participant.EntityType)
            {
                case DataEntityTypeType.AREA:
                    listItem.SetCastleImage();
                    break;

                case DataEntityTypeType.HERO:
                    listItem.SetHeroName(participant.Name);
                    listItem.SetHeroImage(participant.SkinId);
                    break;

                case DataEntityTypeType.BOSS_MONSTER:
                    listItem.SetHeroName(participant.Name);
                    listItem.SetDragonImage();
                    break;
            }
            listItem.EntityType = participant.EntityType;
            listItem.ID = participant.EntityId;
            listItem.SetAllianceName(participant.AllianceName);
            listItem.SetLevel(participant.Level);
            listItem.SetFightPower(participant.BattleStrength);

            if (participant.ToolSettings != null) //for supporters
            {
                listItem.SetTools(participant.ToolSettings);
            }

            // Whether the participant belongs to the local player controls which of the item's
            // elements are visible.
            listItem.SetElementsVisibility(participant.IsOwn);
            listItem.SetHighlight(isAlllied);

            // This handler is added without first being removed, because RemoveAllToolListeners
            // already cleared the item's tool listeners.
            listItem.OnToolsChanged += UI_OnUnitBoostersChange;
            listItem.OnPlayerInfo -= UI_PlayerInfoClicked;
            listItem.OnPlayerInfo += UI_PlayerInfoClicked;
            listItem.OnBuyBoostersButtonClicked -= UI_BuyUnitBoostersClicked;
            listItem.OnBuyBoostersButtonClicked += UI_BuyUnitBoostersClicked;
        }
        public void SetupPowerBalance(int attackPower, int defensePower)
        {
            totalAttackPowerText.text = attackPower.ToString();
            totalDefensePowerText.text = defensePower.ToString();

            float score;

            // The chances text is worded for the side the player can support. For example, with
            // attack 300 and defense 100, a defender supporter sees 0.25 and anyone else sees
            // 0.75.
            if(CanSupportDefender)
            {
                score = defensePower / (float)(attackPower + defensePower);
            }
            else
            {
                score = attackPower / (float)(attackPower + defensePower);
            }
            

            // The first text id is swapped for the one matching the score, and UpdateText redraws
            // the label with it.
            battleChancesText.TextIds[0] = BattleChancesTextProvider.GetBattleChancesText(score);
            battleChancesText.UpdateText();

            powerBalanceBar.value = (float)attackPower / (attackPower + defensePower);
        }

        /// <summary>
        /// Index 0 is used for destruction battles and 1 otherwise. A boss monster changes only the
        /// callout, to index 2, while the battle type text keeps 0 or 1.
        /// </summary>
        public void SetupBattleType(bool isDestructionBattle, bool bossMonsterInvolved)
        {
            if (isDestructionBattle)
            {
                battleTypeText.Index = 0;
                battleInfoCallout.Index = 0;
            }
            else
            {
                battleTypeText.Index = 1;
                battleInfoCallout.Index = 1;
            }

            if (bossMonsterInvolved)
            {
                battleInfoCallout.Index = 2;
            }
        }

        public void SetupBattleTime(int time)
        {
            // Restarts the countdown from the given value. passedTime is not reset, so a partial
            // second already counted carries over.
            currentBattleTime = time;
            battleTimeText.Hashtable = new System.Collections.Hashtable
            {
                { "{TIME}", Localize.Duration(currentBattleTime, LocalizeDurationOptions.Short) }
            };
        }

        public void SetupAttackBonusCalloutForAttacker(int infantryShareAttacker, int cavalryShareAttacker, int rangeShareAttacker, int infantryBonus, int cavalryBonus, int rangeBonus)
        {
            // Placeholders run infantry, range, cavalry, with each share followed by its bonus,
            // which is not the order of the parameters.
            attackerCallOut.Hashtable = new System.Collections.Hashtable
            {
                { "{AMOUNT1}", infantryShareAttacker },
                { "{AMOUNT2}", infantryBonus },
                { "{AMOUNT3}", rangeShareAttacker },
                { "{AMOUNT4}", rangeBonus },
                { "{AMOUNT5}", cavalryShareAttacker },
                { "{AMOUNT6}", cavalryBonus }
            };
        }

        public void SetupAttackBonusCalloutForDefender(int infantryShareAttacker, int cavalryShareAttacker, int rangeShareAttacker, int infantryBonus, int cavalryBonus, int rangeBonus)
        {
            // Builds the same placeholder layout as the attacker callout, but fills the defender
            // callout.
            defenderCallOut.Hashtable = new System.Collections.Hashtable
            {
                { "{AMOUNT1}", infantryShareAttacker },
                { "{AMOUNT2}", infantryBonus },
                { "{AMOUNT3}", rangeShareAttacker },
                { "{AMOUNT4}", rangeBonus },
                { "{AMOUNT5}", cavalryShareAttacker },
                { "{AMOUNT6}", cavalryBonus }
            };
        }

        public void SetupOutpostData(OutpostVO outpostToAttack)
        {
            outpost = outpostToAttack;
            // The outpost panel and the honor panel are never shown together. A null outpost hides
            // the outpost panel and shows the honor panel.
            var active = outpost != null;
            outpostContainer.SetActive(active);
            if (active)
            {
                outpostResourceIcon.sprite = ResourceSpriteProvider.GetResourceSprite(outpost.OutpostType.Resource);
                displayedSeconds = -1;
                // Calling Update right away fills the occupation time and loot texts before the
                // next frame, because displayedSeconds was just set to -1.
                Update();
            }

            honorContainer.SetActive(!active);
        }

        public void ChangeJoinButtonStatus(bool interactable, bool active)
        {
            joinFightButton.interactable = interactable;
            joinFightButton.gameObject.SetActive(active);
            // The support tooltip can be opened only while the join button cannot be pressed, so
            // it can explain why.
            supportTooltip.Interactable = !interactable;

            // When joining is blocked or hidden, every honor hint is hidden as well.
            if (!interactable || !active)
            {
                honorGainFullHolder.SetActive(false);
                honorGainLessHolder.SetActive(false);
                honorLossHolder.SetActive(false);
            }
        }

        public void ShowHonorHintText(HonorGainType honorGainType, double honorGainPercentageAttacker)
        {
            // The incoming value is a fraction, so 0.75 is shown as 75.
            var honorGainPercentageAttackerInPercent = honorGainPercentageAttacker * 100;
            //now select to correct panel and show the natural honor gain
            UILocalizeText honorText = null;
            // Only the chosen holder is switched on and the others are left as they are. Unknown
            // gain types fall back to the full-gain panel.
            switch (honorGainType)
            {
                case HonorGainType.Full:
                    honorText = honorGainFullText;
                    honorGainFullHolder.SetActive(true);
                    break;
                case HonorGainType.Less:
                    honorText = honorGainLessText;
                    honorGainLessHolder.SetActive(true);
                    break;
                case HonorGainType.Lose:
                    honorText = honorLossText;
                    honorLossHolder.SetActive(true);
                    break;
                default:
                    honorText = honorGainFullText;
                    honorGainFullHolder.SetActive(true);
                    break;
            }

            honorText.Hashtable = new System.Collections.Hashtable
            {
                { "{AMOUNT}", Localize.Number(honorGainPercentageAttackerInPercent) }
            };
        }

        public void ChangeSupportTooltip(BattleErrorType battleErrorType)
        {
            // For an error type not listed here the earlier tooltip text stays, but the tooltip is
            // still made interactable.
            switch (battleErrorType)
            {
                case BattleErrorType.HeroInCave:
                    supportTooltip.Text = Localize.Text(heroInCaveTextId);
                    break;
                case BattleErrorType.HeroInCombat:
                    supportTooltip.Text = Localize.Text(heroAlreadyFightingTextId);
                    break;
                case BattleErrorType.HeroWithoutUnits:
                    supportTooltip.Text = Localize.Text(heroWithoutTroopsTextId);
                    break;
                case BattleErrorType.NoHeroSelected:
                    supportTooltip.Text = Localize.Text(noHeroSelectedTextId);
                    break;
                case BattleErrorType.SupportersLimitReached:
                    supportTooltip.Text = Localize.Text(supportLimitReachedTextId);
                    break;
                case BattleErrorType.IsAssaultBattle:
                    supportTooltip.Text = Localize.Text(supportAssaultBattleTextId);
                    break;
            }
            SetSupportTooltipInteractability(true);
        }

        public void SetSupportTooltipInteractability(bool interactable)
        {
            supportTooltip.Interactable = interactable;
        }

        private void DecreaseBattleTimeBySeconds(int seconds)
        {
            currentBattleTime -= seconds;
            // The remaining time is clamped so it never drops below zero.
            currentBattleTime = currentBattleTime < 0 ? 0 : currentBattleTime;
            battleTimeText.Hashtable = new System.Collections.Hashtable
            {
                { "{TIME}", Localize.Duration(currentBattleTime, LocalizeDurationOptions.Short) }
            };

            // Once the time reaches zero, Update stops calling this method, so the join button is
            // disabled only once.
            if (currentBattleTime == 0) //Battle is finished
            {
                joinFightButton.interactable = false;
            }
        }

        public void UpdateAttackerSupporters(List<BattleParticipantVO> attackerSupporters, int maxSupporters)
        {
            attackerAddSupportersButton.gameObject.SetActive(CanSupportAttacker);
            // A null list counts as zero supporters. The list button can be pressed only when
            // there is at least one supporter.
            var supporterCount = attackerSupporters == null ? 0 : attackerSupporters.Count;
            attackerSupporterAmount.Hashtable = new System.Collections.Hashtable
            {
                {"{AMOUNT}", supporterCount },
                {"{MAX}", maxSupporters }
            };
            attackerSupportersButton.interactable = supporterCount > 0;
        }

        public void UpdateDefenderSupporters(List<BattleParticipantVO> defenderSupporters, int maxSupporters)
        {
            defenderAddSupportersButton.gameObject.SetActive(CanSupportDefender);
            var supporterCount = defenderSupporters == null ? 0 : defenderSupporters.Count;
            defenderSupporterAmount.Hashtable = new System.Collections.Hashtable
            {
                {"{AMOUNT}", supporterCount },
                {"{MAX}", maxSupporters }
            };
            defenderSupportersButton.interactable = supporterCount > 0;
        }

        #endregion

        #region UI Event Callbacks

        
        /// <summary>
        /// The tool configuration is read from the item when the event fires, so listeners get its
        /// current state rather than the state from setup.
        /// </summary>
        public void UI_OnUnitBoostersChange(int id, BattlePreparationListItem item, DataEntityTypeType entityType, bool isAttacker)
        {
            OnUnitBoostersChanged.Fire(id, item.GetToolsConfiguration(), entityType, isAttacker);
        }

        public void UI_SupportClicked()
        {
            OnSupportBattle.Fire();
        }

        public void UI_PlayerInfoClicked(int id)
        {
            OnPlayerInfo.Fire(id);
        }

        public void UI_BuyUnitBoostersClicked(int heroId)
        {
            OnBuyUnitBoosters.Fire(heroId);
        }

        public void UI_OnAddHeroesClicked()
        {
            OnAddHeroes.Fire();
        }

        /// <summary>
        /// Fires true for the attacker side; the defender handler below fires false.
        /// </summary>
        public void UI_OnAttackerSupportersButtonClicked()
        {
            OnShowSupporters.Fire(true);
        }

        public void UI_OnDefenderSupportersButtonClicked()
        {
            OnShowSupporters.Fire(false);
        }

        #endregion
    }
}
