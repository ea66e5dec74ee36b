/*
 * Shop row used outside prime time. It adds one price label and a discount badge whose visibility
 * is HasPackageDiscount. The view writes the original hard-currency amount into it and shows the
 * badge only for a positive bonus.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.paymentShop
{
    public class BasicShopItemComponent : AShopItemComponent
    {
        [SerializeField]
        Text priceText;

        [SerializeField]
        GameObject packageDiscountTransform;

        public bool HasPackageDiscount
        {
            get
            {
                return packageDiscountTransform.activeSelf;
            }
            set
            {
                packageDiscountTransform.SetActive(value);
            }
        }


        public string PriceText
        {
            get
            {
                // A missing price label is tolerated: reading returns placeholder text and writing
                // does nothing.
                return priceText != null ? priceText.text : "no text available";
            }
            set
            {
                if(priceText != null)
                {
                    priceText.text = value;
                }
            }
        }
    }
}
