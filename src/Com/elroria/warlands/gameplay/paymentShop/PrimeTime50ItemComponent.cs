using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.paymentShop
{
    /// <summary>
    /// Prime-time item used for the prime-time shop list.
    /// </summary>
    public class PrimeTime50ItemComponent : APrimeTimeShopItemComponent
    {
        [SerializeField]
        Image shineImage;

        [SerializeField]
        Image packageIconImage;
    }
}
