using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.military.components
{
    /// <summary>
    /// The running upgrade of the upgrade tab: the unit, its level, the progress and remaining
    /// time, and a button that skips the rest.
    /// </summary>
    public class UpgradeItemQueueComponent : MonoBehaviour
    {
        [SerializeField] private Image unitIcon;
        [SerializeField] private Text unitNameText;
        [SerializeField] private Slider progressBar;
        [SerializeField] private Text remainingTimeText;

        private UpgradeItemVO upgradeItemVO;

        /// <summary>
        /// Sends the xml id of the level being upgraded.
        /// </summary>
        public event GenericEvent<int> SkipUpgradeButtonClickEvent;

        public void SetVisibility(bool visible)
        {
            gameObject.SetActive(visible);
        }

        /// <summary>
        /// Shows the upgrade; its progress is then read again each frame.
        /// </summary>
        public void UpdateProgress(UpgradeItemVO upgradeItemVO)
        {
            this.upgradeItemVO = upgradeItemVO;
            SetVisibility(true);
            unitIcon.sprite = Singleton<SpriteProvider>.Instance.GetSprite(upgradeItemVO.CurrentUnitId);
            unitNameText.text = Localize.Text(upgradeItemVO.CurrentUnitName) + " " + Localize.Number(upgradeItemVO.CurrentLevel);
            Update();
        }

        public void UI_OnSkipUpgradeButtonClicked()
        {
            if (upgradeItemVO != null)
            {
                SkipUpgradeButtonClickEvent.Fire(upgradeItemVO.CurrentLevelId);
            }
        }

        protected void Update()
        {
            if (upgradeItemVO != null && upgradeItemVO.ProgressTrackingReader != null)
            {
                progressBar.value = upgradeItemVO.ProgressTrackingReader.Progress;
                remainingTimeText.text = Localize.Duration(upgradeItemVO.ProgressTrackingReader.RemainingSeconds, LocalizeDurationOptions.Short);
            }
        }
    }
}
