/*
 * Base behaviour for one row in the payment shop list. It holds the product id, the buy-button
 * label, a discount label and a fixed set of stat slots filled from a package's customs.
 * PaymentShopDialogView instantiates a subclass, sets ItemId and BuyButtonText, and calls
 * SetStats. Clicks are then routed back to the view: a buy click always reaches it with ItemId,
 * while an item click reaches it only after stats were given. The view answers an item click by
 * switching the row between its stat list and its package icon through ToggleInfo and HideInfo.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Elroria.Core.Localization;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.uiWidgets.enums;
using com.elroria.warlands.utils;


namespace com.elroria.warlands.gameplay.paymentShop
{
    public abstract class AShopItemComponent : MonoBehaviour
    {
        /// <summary>
        /// Receiver of both click callbacks. It must be assigned in the prefab, because no code
        /// here sets it.
        /// </summary>
        [SerializeField]
        PaymentShopDialogView paymentShopDialogView;

        [SerializeField]
        UILocalizeText packageDiscount;

        [SerializeField]
        private Text buyButtonText;

        [SerializeField]
        private Transform statsList;

        /// <summary>
        /// Slots placed in the prefab. Their count caps how many customs can be shown, and customs
        /// beyond it are ignored.
        /// </summary>
        [SerializeField]
        private PackageInfoItemComponent[] stats;

        [SerializeField]
        private Transform packageIcon;

        /// <summary>
        /// Public so the view can set the left-hand sprite it picks from the product id.
        /// </summary>
        public Image leftImage;

        /// <summary>
        /// Set by SetStats when any customs are given; UI_OnItemClicked forwards only when it is
        /// true.
        /// </summary>
        bool hasStats;
        int packageDiscountValue;

        public string ItemId
        {
            get;
            set;
        }

        public string BuyButtonText
        {
            get
            {
                return buyButtonText.text;
            }
            set
            {
                buyButtonText.text = value;
            }
        }

        public int PackageDiscount
        {
            get
            {
                return packageDiscountValue;
            }
            set
            {
                packageDiscountValue = value;
                // Passes the value to the localized discount label as its {0} parameter. A new
                // Hashtable is assigned on every set.
                packageDiscount.Hashtable = new Hashtable()
                {
                    { "{0}", packageDiscountValue }
                };
            }
        }
 
        /// <summary>
        /// Fills slot i from customs[i] in list order. For example, with 2 customs and 4 slots,
        /// slots 0 and 1 get an amount and an icon, and slots 2 and 3 are hidden.
        /// </summary>
        public void SetStats(List<CustomVO> customs)
        {
            hasStats = customs != null && customs.Count > 0;
            for (int i = 0; i < stats.Length; i++)
            {
                // customs.Count-1 < i means slot i lies past the last custom. A null list hides
                // every slot.
                if(customs == null || customs.Count-1 < i)
                {
                    stats[i].gameObject.SetActive(false);
                    continue;
                }
                else
                {
                    // Amounts are localized as whole numbers, rounded.
                    stats[i].Amount = Localize.Number(customs[i].Amount, 0, LocalizeRoundOption.Round);

                    // Only the ids wood, stone, food and coins set an icon. Any other id keeps the
                    // sprite the slot already has.
                    if (customs[i].ID == "wood")
                    {
                        stats[i].Icon.sprite = Singleton<SpriteProvider>.Instance.GetSprite(SpriteProviderType.IcnResourceWood);
                    }
                    else if (customs[i].ID == "stone")
                    {
                        stats[i].Icon.sprite = Singleton<SpriteProvider>.Instance.GetSprite(SpriteProviderType.IcnResourceStone);
                    }
                    else if (customs[i].ID == "food")
                    {
                        stats[i].Icon.sprite = Singleton<SpriteProvider>.Instance.GetSprite(SpriteProviderType.IcnResourceFood);
                    }
                    else if (customs[i].ID == "coins")
                    {
                        stats[i].Icon.sprite = Singleton<SpriteProvider>.Instance.GetSprite(SpriteProviderType.IcnResourceSoftCurrency);
                    }
                }
            }
        }

        public void ShowInfo()
        {
            statsList.gameObject.SetActive(true);
            packageIcon.gameObject.SetActive(false);
        }

        public void HideInfo()
        {
            statsList.gameObject.SetActive(false);
            packageIcon.gameObject.SetActive(true);
        }

        /// <summary>
        /// Each object is flipped on its own, so the two stay opposite only if they started
        /// opposite, as ShowInfo and HideInfo leave them.
        /// </summary>
        public void ToggleInfo()
        {
            statsList.gameObject.SetActive(!statsList.gameObject.activeSelf);
            packageIcon.gameObject.SetActive(!packageIcon.gameObject.activeSelf);
        }

        public void UI_OnBuyButtonClicked()
        {
            paymentShopDialogView.OnBuyButtonClicked(ItemId);
        }

        public void UI_OnItemClicked()
        {
            if (hasStats)
            {
                paymentShopDialogView.OnItemClicked(ItemId);
            }
        }
    }
}
