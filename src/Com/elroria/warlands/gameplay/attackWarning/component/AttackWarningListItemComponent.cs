/*
 * Renders one row of the attack warning list in one of two modes: a battle warning or an attack
 * protection. The mode is set by whichever initializer ran last. InitializeData or
 * InitializeProtectionEntry stores the source VO, computes RemainingTime and fills the localized
 * coordinate, timer and icon fields. The owner then ticks the timer down through
 * DecrementRemainingBattleTime. A click is routed by the stored mode to one of two events, which
 * carry either the battle id or the protection VO.
 */
using com.elroria.warlands.gameplay.attackWarning.vo;
using com.elroria.warlands.gameplay.kingdoms.enums;
using com.elroria.warlands.gameplay.kingdoms.tools;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils;
using Elroria.Core.Localization;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.attackWarning.component {
    public class AttackWarningListItemComponent : MonoBehaviour {
        [Header("Main Portrait")]
        [SerializeField]
        private Image mainPortrait;
        [SerializeField]
        private Sprite castleIcon;
        [SerializeField]
        private Sprite protectionIcon;
        [SerializeField]
        private Image battleStatusIcon;
    
        [Header("Textfields")]
        [SerializeField]
        private UILocalizeText titleText;
        [SerializeField]
        private UILocalizeText subTitleText;
        [SerializeField]
        private Text kingdomText;
        [SerializeField]
        private UILocalizeText timerText;
        [SerializeField]
        private UILocalizeText goToCoordinatesText;
        [SerializeField]
        private UILocalizeText outOfRangeText;
    
        [Header("Elements")]
        [SerializeField]
        private GameObject goToLocation;
        [SerializeField]
        private GameObject powerBalanceBarContainer;
    
        [Header("Slider")]
        [SerializeField]
        private Slider powerBalanceBar;
    
        [Header("Icons")]
        [SerializeField]
        private Image kingdomIcon;
        [SerializeField]
        private KingdomIconType kingdomIconSmall;
    
        [Header("Debug")]
        [SerializeField]
        private bool debug;
        [SerializeField]
        private Text battleIdDebugText;
        [SerializeField]
        private Text siblingIndexDebugText;
    
        /* Variables */
        public WarningEntryVO WarningEntryVO;
        /// <summary>
        /// Set only in protection mode; the click event passes it back unchanged.
        /// </summary>
        private AttackProtectionVO attackProtectionVO;
        /// <summary>
        /// Scale captured once in Awake so that Show can restore it after Hide has set the scale to
        /// zero.
        /// </summary>
        private Vector3 originalLocalScale;
        /// <summary>
        /// Decides which event a click fires; re-initializing a reused row with the other
        /// initializer switches its mode.
        /// </summary>
        private AttackWarningListItemComponentType type;

        /* Events */
        public event GenericEvent<int> ClickWarningEntryEvent;
        public event GenericEvent<AttackProtectionVO> ClickShieldOfPeaceEntryEvent;

        /* Properties */
        public int RemainingTime { get; set; }

        protected void Awake() {
            originalLocalScale = transform.localScale;
        }

        /// <summary>
        /// Fills the row from a protection VO, touching only the kingdom text, coordinates, timer
        /// and kingdom icon. Title, portrait and power bar keep whatever an earlier initialization
        /// left. The coordinates line is hidden when the VO has no castle. The timer text is
        /// refreshed only while RemainingSeconds is positive, so at zero RemainingTime becomes 0
        /// but the text stays as it was.
        /// </summary>
        public void InitializeProtectionEntry(AttackProtectionVO protectionVO, bool showKingdomIcon, string kingdomString) {
            attackProtectionVO = protectionVO;
            type = AttackWarningListItemComponentType.AttackProtectionEntry;
            RemainingTime = (int)protectionVO.RemainingSeconds;
            if(showKingdomIcon)
                kingdomText.text = kingdomString;
            kingdomText.gameObject.SetActive(showKingdomIcon);
            if(protectionVO.Castle != null) {
                SetLocationText(protectionVO.Castle.Position.x, protectionVO.Castle.Position.y);
                goToCoordinatesText.gameObject.SetActive(true);
            } else {
                goToCoordinatesText.gameObject.SetActive(false);
            }
            if(protectionVO.RemainingSeconds > 0)
                UpdateRemainingBattleTime((int)protectionVO.RemainingSeconds);
            if(showKingdomIcon)
                kingdomIcon.sprite = kingdomIconSmall.GetSprite(protectionVO.KingdomType);
            kingdomIcon.gameObject.SetActive(showKingdomIcon);
        }
      
        /// <summary>
        /// RemainingTime is the battle's ending timestamp minus whole seconds since startup. For
        /// example, an ending timestamp of 500 at 120.7 seconds of runtime gives 500 - 120 = 380.
        /// Unlike the protection path, this path leaves the visibility of the kingdom text and
        /// coordinates unchanged.
        /// </summary>
        public void InitializeData(WarningEntryVO warningEntryVO) {
            type = AttackWarningListItemComponentType.WarningEntry;
            WarningEntryVO = warningEntryVO;
            SetTexts(warningEntryVO);
            SetLocationText(warningEntryVO.battleVO.Coordinate.x, warningEntryVO.battleVO.Coordinate.y);
            RemainingTime = warningEntryVO.battleVO.EndingTimestamp - (int)TimeUtil.RealTimeSinceStartup;
            UpdateRemainingBattleTime(RemainingTime);
            SetupPowerBalance(warningEntryVO.GlobalBattleStrengthAttacker, warningEntryVO.GlobalBattleStrengthDefender);
            SetImages(warningEntryVO);
            if(debug) {
                ShowDebugInformation(WarningEntryVO);
            }
        }

        private void ShowDebugInformation(WarningEntryVO warningEntryVO) {
            battleIdDebugText.text = warningEntryVO.BattleId.ToString();
            battleIdDebugText.gameObject.SetActive(true);

            siblingIndexDebugText.text = warningEntryVO.SiblingIndex.ToString();
            siblingIndexDebugText.gameObject.SetActive(true);
        }

        /// <summary>
        /// Replaces the timer's hashtable with a single {TIME} token, formatted as a short duration
        /// of the given seconds.
        /// </summary>
        private void UpdateRemainingBattleTime(int remainingTimeInSeconds) {
            timerText.Hashtable = new Hashtable {
                {"{TIME}", Localize.Duration(remainingTimeInSeconds, LocalizeDurationOptions.Short)}
            };
        }
    
        /// <summary>
        /// Clamps at zero, so 2 remaining minus 3 gives 0 rather than -1; the default step is one
        /// second.
        /// </summary>
        public void DecrementRemainingBattleTime(int seconds = 1) {
            RemainingTime -= seconds;
            RemainingTime = (RemainingTime < 0) ? 0 : RemainingTime;
            UpdateRemainingBattleTime(RemainingTime);
        }

        private void SetImages(WarningEntryVO warningEntryVO) {
            // Castle battles show the serialized castle sprite instead of the VO's portrait.
            mainPortrait.sprite = warningEntryVO.BattleActor == enums.BattleActor.Castle ? castleIcon : warningEntryVO.Portrait;
            battleStatusIcon.sprite = warningEntryVO.BattleStatusIcon;

            Sprite smallKingdomSprite;
            if(kingdomIconSmall.TryGetSprite(warningEntryVO.KingdomType, out smallKingdomSprite)) {
                kingdomIcon.sprite = smallKingdomSprite;
                kingdomIcon.gameObject.SetActive(true);
            } else {
                // Hide kingdom icon if enum valus is not set (Main kingdom)
                kingdomIcon.gameObject.SetActive(false);
            }
        }

        private void SetTexts(WarningEntryVO warningEntryVO) {
            titleText.Index = warningEntryVO.TitleTextIdIndex;
            titleText.Hashtable = warningEntryVO.TitleReplacements;

            subTitleText.Index = warningEntryVO.SubTitleTextIdIndex;
            subTitleText.Hashtable = warningEntryVO.SubTitleReplacements;
        }

        private void SetLocationText(int x, int y) {
            // Joins the raw ints with a colon, so (1250, 1310) becomes "1250:1310" for the
            // {COORDINATES} token.
            var coordinates = x + ":" + y;
            goToCoordinatesText.Hashtable = new Hashtable {
                {"{COORDINATES}", coordinates}
            };
        }

        /// <summary>
        /// The slider value is the attacker's share of the combined strength: 30 against 70 gives
        /// 30 / 100 = 0.3.
        /// </summary>
        private void SetupPowerBalance(int attackPower, int defensePower) {
            var percentage = (float)attackPower/(float)(attackPower + defensePower);
            powerBalanceBar.value = percentage;
        }

        public void Show() {
            transform.localScale = originalLocalScale;
            gameObject.SetActive(true);
        }

        public void Hide() {
            transform.localScale = new Vector3();
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Bound from the UI. The mode from the last initializer decides whether the protection VO
        /// or the warning's battle id is sent.
        /// </summary>
        public void UI_OnWarningEntryClicked() {
            if(type == AttackWarningListItemComponentType.AttackProtectionEntry) {
                ClickShieldOfPeaceEntryEvent.Fire(attackProtectionVO);
            } else {
                ClickWarningEntryEvent.Fire(WarningEntryVO.BattleId);
            }
        }
    }
}
