using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.vip
{
    /// <summary>
    /// The own VIP time left and the VIP time packages to buy; each package button passes its
    /// package id.
    /// </summary>
    public class VIPBuyTimeDialogView : ADialogScreenView
    {
        [SerializeField]
        private Text vipTimeText;

        public event GenericEvent<int> BuyClicked;

        public void SetVipTime(string vipTime)
        {
            vipTimeText.text = vipTime;
        }

        public void UI_BuyClicked(int packageId)
        {
            BuyClicked.Fire(packageId);
        }
    }
}
