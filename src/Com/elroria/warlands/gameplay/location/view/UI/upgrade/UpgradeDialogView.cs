using com.elroria.warlands.gameplay.location.view.UI.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.location.view.UI.upgrade
{
    /// <summary>
    /// The upgrade dialog of a building: the next level's upgrade time and the premium price of
    /// upgrading at once; its buttons upgrade (paying the next level's costs) or upgrade at once.
    /// </summary>
    public class UpgradeDialogView : ADialogScreenView
    {
        [SerializeField]
        private Text upgradeTimeText;

        [SerializeField]
        private Text instantUpgradeCostText;

        public event GenericEvent UpgradeClicked;

        public event GenericEvent InstantUpgradeClicked;

        public void SetData(UpgradeBuildingVO vo)
        {
            upgradeTimeText.text = vo.UpgradeTime;
            instantUpgradeCostText.text = vo.PremiumSkipCost.ToString();
        }

        public void UI_UpgradeClicked()
        {
            UpgradeClicked.Fire();
        }

        public void UI_InstantUpgradeClicked()
        {
            InstantUpgradeClicked.Fire();
        }
    }
}
