/*
 * On open, sorts the balancing's VIP levels by level and hands them, with every hero and castle
 * skin and the own faction's id, to the view, which builds its rows from them. It then listens to
 * VipUpdatedSignal and refreshes the points and level at once and on each dispatch until the
 * dialog closes.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.castleSkins;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.heroSkins;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.vip;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.vip
{
    /// <summary>
    /// Fills the VIP dialog with the balancing's VIP levels (their skins in the own faction's look)
    /// and the own player's points and level, again whenever the VIP status is updated.
    /// </summary>
    public class VIPDialogMediator : ADialogMediator<VIPDialogView>
    {
        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        [Inject]
        public VipUpdatedSignal VipUpdatedSignal { private get; set; }

        protected override void OnOpen()
        {
            var vipLevels = BalancingXmlModel.GetItemVOs<VipLevelXmlNodeVo>();
            // Sorting ascending by Level makes the rows appear in level order, since the view adds
            // them to its list in the order given.
            vipLevels.Sort((a, b) => a.Level.CompareTo(b.Level));
            View.SetLevels(vipLevels, BalancingXmlModel.GetItemVOs<HeroSkinItemXmlNodeVO>(), BalancingXmlModel.GetItemVOs<CastleSkinItemXmlNodeVO>(),
                GameEntityModel.OwnFaction.GameEntityToken.EntityId);
            // The listener is added only after SetLevels, so a refresh never runs before the rows
            // exist. The direct call below fills the status without waiting for a dispatch.
            VipUpdatedSignal.AddListener(UpdateVipStatus);
            UpdateVipStatus();
        }

        protected override void OnClose()
        {
            // Removing the same delegate stops a closed dialog from reacting to later dispatches.
            VipUpdatedSignal.RemoveListener(UpdateVipStatus);
        }

        private void UpdateVipStatus()
        {
            var player = GameEntityModel.OwnPlayer;
            // The level is recomputed from the points before it is read, so the shown level
            // matches the shown points.
            player.UpdateVipLevelBasedOnPoints();
            View.SetVipStatus(player.VipPoints, player.GetVipLevel());
        }
    }
}
