/*
 * Payment shop dialog screen. It builds item rows from packages, switches between the normal and
 * prime-time layouts, and runs a countdown label for the prime-time event. The mediator calls it
 * in a fixed order: ClearShopItemList, then SetPrimeTime, then SetupTimerColor when an event
 * exists, then AddShopItem for each package. That order matters because the row type, discount and
 * timer threshold all depend on state stored by the earlier calls. Rows call OnBuyButtonClicked
 * and OnItemClicked back. Buy clicks are re-raised as BuyButtonClicked, while item clicks toggle a
 * row's stat panel and hide the previously clicked row's panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.elroria.warlands.specialEventSystem.model.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.uiWidgets.enums;
using com.elroria.warlands.utils.attributes;
using Elroria.Core.Localization;
using Gen.Com.Elroria.Warlands.Protocol.Event;
using UnityEngine;
using UnityEngine.UI;
using com.elroria.warlands.uiWidgets.UIHelpers;

namespace com.elroria.warlands.gameplay.paymentShop
{
    public class PaymentShopDialogView : ADialogScreenView
    {
        public event GenericEvent<string> BuyButtonClicked;

        [SerializeField]
        [LocalizedString]
        private string normalShopTitleText;

        [LocalizedString]
        [SerializeField]
        private string primeTimeShopTitleText;

        [SerializeField]
        private Color primeTimerWarningColor;

        [SerializeField]
        private BasicShopItemComponent shopItemTemplate;

        [SerializeField]
        private PrimeTime50ItemComponent shopPrimetimeItemTemplate;

        [SerializeField]
        private RectTransform shopItemContainer;

        [SerializeField]
        private RectTransform primeTimerTransform;

        [SerializeField]
        private UILocalizeText primeTimerText;

        [SerializeField]
        private RectTransform contentTransform;

        [SerializeField]
        private Sprite[] imageList;

        /// <summary>
        /// Rows currently shown, in the order they were added; OnItemClicked searches it by ItemId.
        /// </summary>
        List<AShopItemComponent> shopItems;

        AShopItemComponent lastClickedShopItem;

        /// <summary>
        /// Event bonus as a fraction. It is set when SetPrimeTime receives an event and is used as
        /// the discount on every prime-time row.
        /// </summary>
        float primeTimePercentaje;

        SpecialEventVO eventVO;
        /// <summary>
        /// Warning threshold inputs. The coroutine compares RemainingTime against
        /// remainingTimeToChangeColor, which stays 0 until SetupTimerColor runs.
        /// </summary>
        float remainingTimePercentajeToChangeColor;
        float remainingTimeToChangeColor;

        Color originalTimerColor;

        public bool IsPrimeTime
        {
            get;
            private set;
        }

        protected override void DialogAssetsLoaded()
        {
            // Captures the label's starting color before any warning tint, so that SetPrimeTime
            // can restore it.
            originalTimerColor = primeTimerText.color;
            base.DialogAssetsLoaded();
        }

        public void SetPrimeTime(bool active, SpecialEventVO eventVO = null)
        {
            // The offset moves only when the state changes, so repeated calls with the same flag
            // leave the layout where it is.
            if (IsPrimeTime && !active)
            {
                RemovePrimeTimeOffset();
            }
            else if (!IsPrimeTime && active)
            {
                AddPrimeTimeOffset();
            }

            // Each call resets the tint; SetupTimerColor or the countdown reapplies the warning
            // color when it is due.
            primeTimerText.color = originalTimerColor;
            IsPrimeTime = active;
            primeTimerTransform.gameObject.SetActive(IsPrimeTime);

            if (eventVO != null)
            {
                this.eventVO = eventVO;
                // BONUS_PREMIUM is a percent: 50 becomes 0.5 here and shows as 50 on prime-time
                // rows.
                primeTimePercentaje = eventVO.SpecialEventParams[DataSpecialEventParamNetwork.DataSpecialEventParamType.BONUS_PREMIUM] / 100f;
                primeTimerText.Hashtable = new Hashtable()
                {
                    { "{TIME}", Localize.Duration((double)eventVO.RemainingTime, LocalizeDurationOptions.Short) }
                };

                // A countdown starts each time an event is passed in. It reads the eventVO field,
                // so it follows the event stored last.
                StartCoroutine(UpdateEventTime());
            }

            if (dialogNavigatorComponent != null)
            {
                dialogNavigatorComponent.Title = IsPrimeTime ? Localize.Text(primeTimeShopTitleText) : Localize.Text(normalShopTitleText);
            }
        }

        public void SetupTimerColor(float remainingTime, float minRemainingTime, float maxRemainingTime)
        {
            remainingTimePercentajeToChangeColor = remainingTime;
            // Requires SetPrimeTime to have stored an event first. The threshold is Duration times
            // the fraction, clamped between min and max. For example, Duration 3600 with 0.1 gives
            // 360, which is raised to a min of 600 and stays under a max of 1800, so the threshold
            // is 600.
            remainingTimeToChangeColor = Mathf.Min(Mathf.Max(eventVO.Duration * remainingTimePercentajeToChangeColor, minRemainingTime), maxRemainingTime);

            // Applies the tint at once; the coroutine rechecks it every second.
            if (eventVO.RemainingTime <= remainingTimeToChangeColor)
            {
                primeTimerText.color = primeTimerWarningColor;
            }
        }

        public void RemovePrimeTimeOffset()
        {
            var height = primeTimerTransform.rect.height;
            // Raising offsetMax.y grows the content upward over the timer area. AddPrimeTimeOffset
            // reverses this by exactly the same height.
            contentTransform.offsetMax = new Vector2(contentTransform.offsetMax.x, contentTransform.offsetMax.y + height);
        }

        public void AddPrimeTimeOffset()
        {
            var height = primeTimerTransform.rect.height;
            contentTransform.offsetMax = new Vector2(contentTransform.offsetMax.x, contentTransform.offsetMax.y - height);
        }

        protected override void DialogAwake()
        {
            shopItems = new List<AShopItemComponent>();
        }

        public void ClearShopItemList()
        {
            foreach (AShopItemComponent item in shopItems)
            {
                Destroy(item.gameObject);
            }
            // Each row's GameObject is destroyed and an empty list replaces the old one.
            shopItems = new List<AShopItemComponent>();
        }

        public void AddShopItem(PaymentPackageVO package)
        {
            AShopItemComponent itemListEntry;
            if (IsPrimeTime)
            {
                itemListEntry = Create50PrimeTimeShopItem(package);
            }
            else
            {
                itemListEntry = CreateBasicShopItem(package);
            }

            if (itemListEntry != null)
            {
                // ItemId is the product identifier that the mediator later uses to index
                // ShopModel.
                itemListEntry.ItemId = package.ProductIdentifier;
                itemListEntry.BuyButtonText = package.ShopData.PriceAsString;

                itemListEntry.gameObject.SetActive(true);
                itemListEntry.transform.SetParent(shopItemContainer, false);
                itemListEntry.transform.SetAsLastSibling();

                itemListEntry.SetStats(package.Customs);

                int index;
                // The image index is the number after the last underscore, counted from 1: an id
                // ending in _3 uses imageList[2].
                int.TryParse(package.ProductIdentifier.Substring(package.ProductIdentifier.LastIndexOf('_') + 1), out index);
                itemListEntry.leftImage.sprite = imageList[index - 1];

                shopItems.Add(itemListEntry);
            }
        }

        private PrimeTime50ItemComponent Create50PrimeTimeShopItem(PaymentPackageVO package)
        {
            PrimeTime50ItemComponent itemEntry = Instantiate<PrimeTime50ItemComponent>(shopPrimetimeItemTemplate);
            if (itemEntry == null)
            {
                throw new InvalidOperationException("Can't add a shop item. Item template wasn't set!");
            }

            // Prime-time rows show the current HardCurrency as the new price and
            // HardCurrencyOriginal as the old price.
            int packageHard = package.HardCurrencyOriginal;

            itemEntry.NewPriceText = Localize.Number(package.HardCurrency, 0, LocalizeRoundOption.Round);
            itemEntry.OldPriceText = Localize.Number(packageHard, 0, LocalizeRoundOption.Round);
            // The event's bonus turned back into an int, so 0.5 gives 50. Every prime-time row
            // shows this same value, not the package's own BonusInPercent.
            itemEntry.PackageDiscount = (int)(primeTimePercentaje * 100);

            return itemEntry;
        }

        private BasicShopItemComponent CreateBasicShopItem(PaymentPackageVO package)
        {
            BasicShopItemComponent itemEntry = Instantiate<BasicShopItemComponent>(shopItemTemplate);
            if (itemEntry == null)
            {
                throw new InvalidOperationException("Can't add a shop item. Item template wasn't set!");
            }

            int packageHard = package.HardCurrencyOriginal;

            itemEntry.PriceText = Localize.Number(packageHard, 0, LocalizeRoundOption.Round);
            // The badge is shown only for a positive bonus, but the discount value is written even
            // when it is zero.
            itemEntry.HasPackageDiscount = package.BonusInPercent > 0;
            itemEntry.PackageDiscount = package.BonusInPercent;

            return itemEntry;
        }

        /// <summary>
        /// Loops while RemainingTime, re-read from eventVO each pass, is above zero. The label is
        /// refreshed after each one-second wait, so the first refresh comes a second after
        /// SetPrimeTime wrote the initial text.
        /// </summary>
        private IEnumerator UpdateEventTime()
        {
            while (eventVO.RemainingTime > 0)
            {
                // Tints the label once it reaches the threshold; the color check stops it being
                // reassigned every second.
                if (eventVO.RemainingTime <= remainingTimeToChangeColor && primeTimerText.color != primeTimerWarningColor)
                {
                    primeTimerText.color = primeTimerWarningColor;
                }

                yield return new WaitForSeconds(1);

                primeTimerText.Hashtable = new Hashtable()
                {
                    { "{TIME}", Localize.Duration((double)eventVO.RemainingTime, LocalizeDurationOptions.Short) }
                };
            }
        }

        public void OnBuyButtonClicked(string id)
        {
            BuyButtonClicked.Fire(id);
        }

        public void OnItemClicked(string id)
        {
            // Closes the previously clicked row only when a different row is clicked; clicking the
            // same row again just toggles it.
            if (lastClickedShopItem != null && lastClickedShopItem.ItemId != id)
            {
                lastClickedShopItem.HideInfo();
            }

            for(int i = 0; i < shopItems.Count; i++)
            {
                if (shopItems[i].ItemId == id)
                {
                    shopItems[i].ToggleInfo();
                    lastClickedShopItem = shopItems[i];
                    break;
                }
            }
        }
    }
}
