/*
 * Connects the payment shop dialog view to the shop model and the purchase flow. On open it
 * subscribes to the view's buy event and to the special-event and package update signals, builds
 * the row list, then announces that the shop opened; OnClose removes those subscriptions. A
 * special-event update only requests a new package list. The package update that follows rebuilds
 * the rows, first opening the prime-time dialog if prime time began since the last build.
 * Purchases go out through BuyPaymentPackageSignal, guarded by IsBuying.
 */
using System;
using System.Collections.Generic;
using Core.Payment;
using com.elroria.warlands.specialEventSystem.model;
using com.elroria.warlands.specialEventSystem.model.vos;
using com.elroria.warlands.specialEventSystem.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.gameplay.balancing.model;

namespace com.elroria.warlands.gameplay.paymentShop
{
    public class PaymentShopDialogMediator : ADialogMediator<PaymentShopDialogView>
    {
        [Inject]
        public ShopModel ShopModel { private get; set; }
        [Inject]
        public BuyPaymentPackageSignal BuyPaymentPackageSignal { private get; set; }
        [Inject]
        public SpecialEventModel SpecialEventSystemModel { private get; set; }
        [Inject]
        public UpdatedSpecialEventsSignal UpdatedSpecialEventsSignal { private get; set; }
        [Inject]
        public MobilePaymentPackageListRequestSignal MobilePaymentPackageListRequestSignal { private get; set; }
        [Inject]
        public UpdatedShopPackagesSignal UpdatedShopPackagesSignal { private get; set; }
        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }
        [Inject]
        public ShopDialogOpenedSignal ShopDialogOpenedSignal { private get; set; }

        /// <summary>
        /// Set to true on a buy click and never cleared in this class. While it is true, further
        /// buy clicks are ignored.
        /// </summary>
        public bool IsBuying { get; set; }

        protected override void OnOpen()
        {
            View.BuyButtonClicked += OnBuyButtonClicked;
            UpdatedSpecialEventsSignal.AddListener(OnEventsUpdated);
            UpdatedShopPackagesSignal.AddListener(OnPackagesUpdated);

            // Moves the content's top edge up by the timer height. If CreateShopItems then finds
            // prime time active, SetPrimeTime moves it back down to leave room for the timer.
            View.RemovePrimeTimeOffset();

            CreateShopItems();

            ShopDialogOpenedSignal.Dispatch();
        }

        protected override void OnClose()
        {
            View.BuyButtonClicked -= OnBuyButtonClicked;
            UpdatedShopPackagesSignal.RemoveListener(OnPackagesUpdated);
            UpdatedSpecialEventsSignal.RemoveListener(OnEventsUpdated);
        }

        private void CreateShopItems()
        {
            View.ClearShopItemList();

            var itemList = new List<PaymentPackageVO>();

            // Only model entries that are PaymentPackageVO are listed; other IGamePaymentPackage
            // types are skipped.
            foreach (IGamePaymentPackage gamePaymentPackage in ShopModel)
            {
                var paymentPackageVO = gamePaymentPackage as PaymentPackageVO;
                if (paymentPackageVO != null)
                {
                    itemList.Add(paymentPackageVO);
                }
            }

            // Sorting sets the display order, because each row is appended as the container's last
            // sibling.
            itemList.Sort(new PaymentPackageVOComparer(SortProperty.HardCurrency));

            // SetPrimeTime must run before any AddShopItem, because the view picks the prime-time
            // or basic template from IsPrimeTime.
            SpecialEventVO eventVO = SpecialEventSystemModel.GetPrimeTime();
            if (eventVO != null)
            {
                View.SetPrimeTime(true, eventVO);

                // Balancing defaults: a fraction of the event duration, plus the lower and upper
                // bounds SetupTimerColor clamps it to.
                float remainingTime = (float)(BalancingXmlModel.GetPropertyItemVOById((int)PropertyItemIDs.PrimeTimeWarningRemainingPercentaje).DefaultValue);
                float minRemainingTime = (float)(BalancingXmlModel.GetPropertyItemVOById((int)PropertyItemIDs.PrimeTimeWarningMinRemainingTime).DefaultValue);
                float maxRemainingTime = (float)(BalancingXmlModel.GetPropertyItemVOById((int)PropertyItemIDs.PrimeTimeWarningMaxRemainingTime).DefaultValue);

                View.SetupTimerColor(remainingTime, minRemainingTime, maxRemainingTime);

            }
            else
            {
                View.SetPrimeTime(false);
            }

            foreach (PaymentPackageVO item in itemList)
            {
                View.AddShopItem(item);
            }
        }

        private void OnBuyButtonClicked(string id)
        {
            if (IsBuying)
            {
                return;
            }
            IsBuying = true;

            // Looks up the package by the ProductIdentifier that AddShopItem stored as the row's
            // ItemId. The mediator goes along with the signal.
            IGamePaymentPackage selectedPackage = ShopModel[id];
            BuyPaymentPackageSignal.Dispatch(selectedPackage, this);
        }

        private void OnEventsUpdated()
        {
            MobilePaymentPackageListRequestSignal.Dispatch();
        }

        private void OnPackagesUpdated()
        {
            SpecialEventVO eventVO = SpecialEventSystemModel.GetPrimeTime();
            // View.IsPrimeTime still holds the state of the previous build here. This test
            // therefore catches prime time starting in between, and the dialog is forced to the
            // foreground before the rows are rebuilt.
            if (!View.IsPrimeTime && eventVO != null)
            {
                OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("PrimeTimeDialog", "Default"), null), DialogPriority.ForceForeground);
            }

            CreateShopItems();
        }
    }
}
