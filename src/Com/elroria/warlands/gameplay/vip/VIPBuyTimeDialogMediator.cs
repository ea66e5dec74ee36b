/*
 * Keeps the dialog's VIP time text in step with the own player's data and turns package clicks
 * into purchase requests. OnOpen hooks the view's buy event and the VIP update signal, then fills
 * the text at once; OnClose unhooks both, so a closed dialog gets no refreshes.
 */
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils;
using Elroria.Core.Localization;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player;
using UnityEngine;

namespace com.elroria.warlands.gameplay.vip
{
    /// <summary>
    /// Opened where VIP time is missing (the locked VIP missions): shows the VIP time left, kept up
    /// to date with the VIP updates, and asks the server for the chosen package of VIP time.
    /// </summary>
    public class VIPBuyTimeDialogMediator : ADialogMediator<VIPBuyTimeDialogView>
    {
        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public VipUpdatedSignal VipUpdatedSignal { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        protected override void OnOpen()
        {
            View.BuyClicked += OnBuyClicked;
            VipUpdatedSignal.AddListener(ShowVipTime);
            // Without this first call the text would stay empty until the next VIP update.
            ShowVipTime();
        }

        protected override void OnClose()
        {
            View.BuyClicked -= OnBuyClicked;
            VipUpdatedSignal.RemoveListener(ShowVipTime);
        }

        private void ShowVipTime()
        {
            var player = GameEntityModelReader.OwnPlayer;
            // Time left is duration plus the last update's timestamp minus now, clamped so an
            // expired VIP shows zero: 3600 + 100 - 700 gives 3000.
            float left = Mathf.Max(0f, player.VipDuration + player.LastVipUpdateTimeStamp - TimeUtil.RealTimeSinceStartup);
            View.SetVipTime(Localize.Duration(left, LocalizeDurationOptions.Short));
        }

        private void OnBuyClicked(int packageId)
        {
            // The shown time changes only when the VIP update signal later fires, not here.
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.BuyVipTime,
                new RequestBuyVipTimeNetwork { PackageId = packageId }, new LockConditionVO(GameLockBehaviourType.Lock));
        }
    }
}
