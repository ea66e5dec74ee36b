/*
 * Drives a pooled world-map nameplate that follows a world target on screen and shows only the
 * sub-widgets its view VO asks for. Assigning ViewVO hides every line, then walks ToDisplay and
 * fills and activates the matching widgets from the VO's Names, Stats, FloatStats, colors and
 * level. UpdateComponent is called from outside with a camera and a time. It moves the plate to
 * the target's canvas position on every call and, at most once per second of that time, refreshes
 * either the outpost battle countdown or the general countdown. SetTarget supplies the target,
 * where a Transform wins over a stored position, and taking the object from the pool clears it.
 */
using System;
using com.elroria.warlands.gameplay.nameplates.enums;
using com.elroria.warlands.gameplay.nameplates.vos;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.helpers;
using com.elroria.warlands.utils.pooling.generic;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.nameplates.view.components
{
    public class ObjectNameComponent : AGameObjectPoolable
    {
        [Header("Component setup")]

        [SerializeField]
        private ObjectNamePlayerNameComponent firstLine;

        [SerializeField]
        private Text secondLine;

        [SerializeField]
        private ObjectNameCountComponent heroLine;

        [SerializeField]
        private ObjectNameStatsComponent statsWidget;

        [SerializeField]
        private ObjectNameVsComponent vsLine;

        [SerializeField]
        private UITextsWrapper vsStatsLine;

        [SerializeField]
        private ObjectNameCountdownComponent countdownWidget;

        [SerializeField]
        private ObjectNameValueAndCountdownComponent valueAndCountdownWidget;

        [SerializeField]
        private ObjectNameResourceDefenseCountdownComponent resourceDefenseCountdownWidget;

        [SerializeField]
        private ObjectNameOutpostBattleCountdownComponent outpostCountdownWidget;

        [SerializeField]
        private Image backgroundSprite;

        [Header("Honorable Icon")]
        [SerializeField]
        private GameObject honorableIcon;
        

        /// <summary>
        /// Followed target. While it is set it overrides targetPosition, so a later
        /// SetTarget(Vector3) or SetTarget(IntVector2) has no visible effect until OnGetFromPool
        /// clears it.
        /// </summary>
        private Transform targetTransform;

        private Vector3 targetPosition;

        /// <summary>
        /// Root canvas RectTransform, fetched lazily on the first update and used to map world
        /// positions into canvas space.
        /// </summary>
        private RectTransform rootCanvasRectTransform;

        private WorldMapObjectViewVO viewVO;

        /// <summary>
        /// Time of the last countdown refresh, used to limit text refreshes to one per second. It
        /// is reset to 0 whenever a different view VO is assigned.
        /// </summary>
        private float prevCurrentTime;

        /// <summary>
        /// Clears the previous user's target and cached canvas so a reused nameplate does not
        /// follow its old object. The canvas is looked up again on the next update.
        /// </summary>
        public override void OnGetFromPool()
        {
            targetTransform = null;
            targetPosition = Vector3.zero;
            rootCanvasRectTransform = null;
        }

        public void SetTarget(Transform target)
        {
            targetTransform = target;
        }

        public void SetTarget(Vector3 target)
        {
            targetPosition = target;
        }

        public void SetTarget(IntVector2 target)
        {
            // Converts the hex tile coordinate into the world position of that tile's center.
            targetPosition =
                WorldMapHelper.HexCoordinateToUnityPosition(target, TilePositionType.Center);
        }

        public void UpdateComponent(Camera lookUpCamera, float currentTime)
        {
            // Until a view VO is assigned there is nothing to place or count down. An inactive
            // plate is skipped as well.
            if (viewVO == null || !gameObject.activeSelf)
            {
                return;
            }

            if (rootCanvasRectTransform == null)
            {
                rootCanvasRectTransform = transform.root.GetComponent<RectTransform>();
            }

            Vector3 targetPositioniCrectPosition = GetTargetPosition();

            // Projects the world target into the root canvas's space and adds the VO's
            // CanvasOffset, so the plate sits at a set offset from the object.
            transform.localPosition = 
                ((Vector3)CameraHelper.WorldspacePositionInCanvasSpace(lookUpCamera,
                    targetPositioniCrectPosition, rootCanvasRectTransform) + viewVO.CanvasOffset);

            // A first end timestamp of zero or less means no timer is running. UpdateCountdown
            // sets it to -1 when a countdown expires, and that stops all further countdown work
            // here.
            if (viewVO.EndTimeStamps[0] <= 0)
            {
                return;
            }

            // With prevCurrentTime at 10.0, a call at 10.6 only moves the plate. A call at 11.0
            // refreshes the texts and becomes the new reference time.
            if (currentTime - prevCurrentTime < 1f)
            {
                return;
            }

            prevCurrentTime = currentTime;

            // The outpost battle widget takes precedence: while it is shown, the general countdown
            // widgets are not touched on this tick.
            if (outpostCountdownWidget.gameObject.activeSelf)
            {
                UpdateOutpostBattleCountdown(currentTime);
                return;
            }
            
            UpdateCountdown(currentTime);
        }

        private void UpdateOutpostBattleCountdown(float currentTime)
        {
            // FloatStats[0] is read as production per time unit and Stats[2] as the current
            // amount. Each of the two end timestamps becomes the time left from currentTime.
            float resourceProduction = viewVO.FloatStats[0];
            int resourceAmount = viewVO.Stats[2];
            float battleEndTime = (viewVO.EndTimeStamps[0] - currentTime);
            float occupationEndTime = (viewVO.EndTimeStamps[1] - currentTime);


            // Remaining times are clamped to zero so that a phase that has ended shows a zero
            // duration rather than a negative one.
            outpostCountdownWidget.BattleTimeText = Localize.Duration(Math.Max(0f, battleEndTime), LocalizeDurationOptions.Short);
            outpostCountdownWidget.OccupationTimeText = Localize.Duration(Math.Max(0f, occupationEndTime), LocalizeDurationOptions.Short);
            // Projected total is amount + production * max(0, end1 - max(end0, now)). For example,
            // 100 + 2 * (50 - max(10, 30)) = 140. Negative spans add nothing.
            outpostCountdownWidget.ResourceAmountText = Localize.Number(
                resourceAmount + resourceProduction * Math.Max(0f, occupationEndTime - Math.Max(0f, battleEndTime)),
                0, LocalizeRoundOption.Round);
        }

        private void UpdateCountdown(float currentTime)
        {
            float totalDuration;

            // A TotalDuration above -1 is shown as given on every tick. Otherwise the time left is
            // derived from the first end timestamp; for example, an end of 130 at time 100 gives
            // 30.
            if (viewVO.TotalDuration > -1)
            {
                totalDuration = viewVO.TotalDuration;
            }
            else
            {
                totalDuration = viewVO.EndTimeStamps[0] - currentTime;
            }

            // Which value widgets are visible decides which widget receives the time text, so
            // their state is read before anything changes.
            bool valueAndCountdownWidgetEnabled = valueAndCountdownWidget.gameObject.activeSelf;
            bool resourceDefenseCountdownWidgetEnabled = resourceDefenseCountdownWidget.gameObject.activeSelf;

            int value = viewVO.Stats[3];
            float valueProduction = viewVO.FloatStats[0];


            // The timer has expired. Clearing the timestamp makes UpdateComponent stop counting,
            // the plain countdown is hidden, and any visible value widget shows zero time with the
            // unprojected value.
            if (totalDuration < 0)
            {
                viewVO.EndTimeStamps[0] = -1;
                countdownWidget.gameObject.SetActive(false);

                if (valueAndCountdownWidgetEnabled)
                {
                    valueAndCountdownWidget.TimeString = Localize.Duration(0, LocalizeDurationOptions.Short);
                    valueAndCountdownWidget.ValueText = Localize.Number(value, 0, LocalizeRoundOption.Round);
                }

                if (resourceDefenseCountdownWidgetEnabled)
                {
                    resourceDefenseCountdownWidget.TimeString = Localize.Duration(0, LocalizeDurationOptions.Short);
                    resourceDefenseCountdownWidget.ResourceText = Localize.Number(value, 0, LocalizeRoundOption.Round);
                }

                return;
            }

            // Only one widget receives the time: the value widget first, then the resource-defense
            // widget, and the plain countdown only when neither is shown. The value widgets show
            // the projected value, for example 100 + 0.5 * 60 = 130, rounded.
            if (valueAndCountdownWidgetEnabled)
            {
                valueAndCountdownWidget.TimeString = Localize.Duration(totalDuration, LocalizeDurationOptions.Short);
                valueAndCountdownWidget.ValueText = Localize.Number(value + valueProduction * totalDuration, 0,
                    LocalizeRoundOption.Round);
            }
            else if (resourceDefenseCountdownWidgetEnabled)
            {
                resourceDefenseCountdownWidget.TimeString = Localize.Duration(totalDuration, LocalizeDurationOptions.Short);
                resourceDefenseCountdownWidget.ResourceText = Localize.Number(value + valueProduction * totalDuration, 0,
                    LocalizeRoundOption.Round);
            }
            else
            {
                countdownWidget.TimeString = Localize.Duration(totalDuration, LocalizeDurationOptions.Short);
            }
        }

        /// <summary>
        /// Editor aid that draws a small magenta sphere at the world target while the object is
        /// selected.
        /// </summary>
        protected void OnDrawGizmosSelected()
        {

            Vector3 targetPositioniCrectPosition = GetTargetPosition();
            Gizmos.color = Color.magenta;
            Gizmos.DrawSphere(targetPositioniCrectPosition, 0.3f);
        }

        /// <summary>
        /// Uses the live Transform's position when one is set, so a moving target is followed.
        /// Otherwise it falls back to the stored position, which is Vector3.zero after
        /// OnGetFromPool.
        /// </summary>
        private Vector3 GetTargetPosition()
        {
            return (targetTransform != null) ? targetTransform.position : targetPosition;
        }

        #region ViewVO

        /// <summary>
        /// Assigning the same instance again does nothing, so changed data inside that VO is not
        /// re-read. A different value resets every line, applies the VO's alpha to the background
        /// and toggles the honorable icon. It then sets up each section listed in ToDisplay, in
        /// order. The value must be non-null.
        /// </summary>
        public WorldMapObjectViewVO ViewVO
        {
            set
            {
                if (value == viewVO)
                {
                    return;
                }

                ResetViewLines();

                viewVO = value;
                Color color = backgroundSprite.color;
                color.a = value.AlphaValue;
                backgroundSprite.color = color;

                honorableIcon.SetActive(value.IsHonorable);

                for (int i = 0; i < value.ToDisplay.Count; i++)
                {
                    WorldMapObjectViewSection objectViewSection = value.ToDisplay[i];

                    // Several sections share a widget. The three name sections all set up the
                    // first line, HeroesCount and HonorAmount both use heroLine with different
                    // icons, and the two countdown sections share countdownWidget. When more than
                    // one of these appears, the last one listed decides the shown state. Sections
                    // not listed here are ignored.
                    switch (objectViewSection)
                    {
                        case WorldMapObjectViewSection.HeroName:
                        case WorldMapObjectViewSection.PlayerName:
                        case WorldMapObjectViewSection.BattlesCount:
                            SetupFirstLine();
                            break;
                        case WorldMapObjectViewSection.AllianceName:
                            SetupSecondLine();
                            break;
                        case WorldMapObjectViewSection.HeroesCount:
                            SetupHeroesCount(true);
                            break;
                        case WorldMapObjectViewSection.HonorAmount:
                            SetupHeroesCount(false);
                            break;
                        case WorldMapObjectViewSection.HeroStats:
                        case WorldMapObjectViewSection.CastleStats:
                            SetupStatsWidget();
                            break;
                        case WorldMapObjectViewSection.BattleVs:
                            SetupBattleVs();
                            break;
                        case WorldMapObjectViewSection.BattleStats:
                            SetupBattleStats();
                            break;
                        case WorldMapObjectViewSection.BattleCountdown:
                            SetupCountdownWidget(true);
                            break;
                        case WorldMapObjectViewSection.ShieldCountDown:
                            SetupCountdownWidget(false);
                            break;
                        case WorldMapObjectViewSection.OutpostStats:
                            SetupValueAndCountdownWidget();
                            break;
                        case WorldMapObjectViewSection.OutpostName:
                            SetupFirstLineForOutpost();
                            break;
                        case WorldMapObjectViewSection.OutpostDefenseStats:
                            SetupResourceDefenseAndCountdownWidget();
                            break;
                        case WorldMapObjectViewSection.OutpostBattleCountdown:
                            SetupOutpostCountdownWidget();
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        private void SetupFirstLine()
        {
            // Shows Names[0] with the level. When Level is below zero, Setup hides the level icon
            // and the level text.
            firstLine.Setup(viewVO.Names[0], viewVO.Level);
            firstLine.ApplyColor(viewVO.ActualColors[0]);
            firstLine.ApplyAlpha(viewVO.AlphaValue);
            firstLine.gameObject.SetActive(true);
        }

        private void SetupFirstLineForOutpost()
        {
            // Outposts reuse the first line without a level number: Level is cast to an icon type
            // and chooses the icon instead.
            firstLine.DisplayName(viewVO.Names[0]);
            firstLine.AllowLevelTextInformation(false);
            firstLine.DisplayIcon((ObjecNameIconType)viewVO.Level);
            firstLine.ApplyColor(viewVO.ActualColors[0]);
            firstLine.ApplyAlpha(viewVO.AlphaValue);
            firstLine.gameObject.SetActive(true);
        }

        private void SetupSecondLine()
        {
            secondLine.text = viewVO.Names[1];
            secondLine.gameObject.SetActive(true);
        }

        private void SetupHeroesCount(bool showHeroesIcon)
        {
            // Names[1] is shown as the count text. The flag shows the hero icon when true and the
            // honor icon when false.
            heroLine.SetData(showHeroesIcon, viewVO.Names[1]);
            heroLine.gameObject.SetActive(true);
        }

        private void SetupStatsWidget()
        {
            statsWidget.Setup(viewVO);
            statsWidget.gameObject.SetActive(true);
        }

        private void SetupBattleVs()
        {
            vsLine.Setup(viewVO.Names[0], viewVO.Names[1], viewVO.IsDestructiveBattle);
            vsLine.ApplyColor(viewVO.ActualColors[0], viewVO.ActualColors[1]);
            vsLine.gameObject.SetActive(true);
        }

        private void SetupBattleStats()
        {
            // Stats[0] and Stats[1] fill the two sides of the vs stats line, as localized numbers.
            vsStatsLine[0].text = viewVO.Stats[0].ToLocalizedNumber();
            vsStatsLine[1].text = viewVO.Stats[1].ToLocalizedNumber();
            vsStatsLine.gameObject.SetActive(true);
        }

        private void SetupCountdownWidget(bool isBattle)
        {
            countdownWidget.Setup(isBattle);
            countdownWidget.gameObject.SetActive(true);
        }

        private void SetupOutpostCountdownWidget()
        {
            // Stats[3] selects the resource icon. UpdateOutpostBattleCountdown fills the three
            // texts later.
            outpostCountdownWidget.ResourceIcon = Singleton<SpriteProvider>.Instance.GetSprite(viewVO.Stats[3]);
            outpostCountdownWidget.gameObject.SetActive(true);
        }

        private void SetupValueAndCountdownWidget()
        {
            // Stats[2] selects the icon, and Names[2] is the starting value text. UpdateCountdown
            // overwrites that text with the projected value once the timer ticks.
            valueAndCountdownWidget.ValueIcon = Singleton<SpriteProvider>.Instance.GetSprite(viewVO.Stats[2]);
            valueAndCountdownWidget.ValueText = viewVO.Names[2];

            valueAndCountdownWidget.gameObject.SetActive(true);
        }

        private void SetupResourceDefenseAndCountdownWidget()
        {
            // Stats[1] selects the resource icon, and Names[1] and Names[2] give the starting
            // resource and defense texts. UpdateCountdown overwrites the resource text on each
            // refresh.
            resourceDefenseCountdownWidget.ResourceImage = Singleton<SpriteProvider>.Instance.GetSprite(viewVO.Stats[1]);
            resourceDefenseCountdownWidget.ResourceText = viewVO.Names[1];
            resourceDefenseCountdownWidget.DefenseText = viewVO.Names[2];

            resourceDefenseCountdownWidget.gameObject.SetActive(true);
        }
        
        #endregion

        /// <summary>
        /// Hides every widget and zeroes the throttle time, so the next update at a time of 1 or
        /// more refreshes the texts at once.
        /// </summary>
        private void ResetViewLines()
        {
            prevCurrentTime = 0;
            
            firstLine.gameObject.SetActive(false);
            secondLine.gameObject.SetActive(false);
            heroLine.gameObject.SetActive(false);
            statsWidget.gameObject.SetActive(false);
            vsLine.gameObject.SetActive(false);
            vsStatsLine.gameObject.SetActive(false);
            countdownWidget.gameObject.SetActive(false);
            valueAndCountdownWidget.gameObject.SetActive(false);
            resourceDefenseCountdownWidget.gameObject.SetActive(false);
            outpostCountdownWidget.gameObject.SetActive(false);
        }
    }
}
