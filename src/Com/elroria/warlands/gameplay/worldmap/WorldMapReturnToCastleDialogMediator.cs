/*
 * Mediates the return-to-castle dialog. While the dialog is open, confirming takes the own active
 * area's selected hero, asks the server to move it to that area's castle tile, and closes the
 * dialog.
 */
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// On confirm moves the selected hero to the own active area's castle and closes the dialog.
    /// </summary>
    public class WorldMapReturnToCastleDialogMediator : ADialogMediator<WorldMapReturnToCastleDialogView>
    {
        [Inject]
        public IGameEntityModelReader GameEntityModel { get; set; }

        [Inject]
        public IHeroModelReader HeroModel { get; set; }

        [Inject]
        public ICastleModelReader CastleModel { get; set; }

        [Inject]
        public MovementStartNetworkRequestSignal MovementStartNetworkRequestSignal { get; set; }

        protected override void OnOpen()
        {
            View.OnConfirm += OnConfirm;
        }

        protected override void OnClose()
        {
            // Unsubscribing on close pairs with OnOpen, so a reopened dialog runs OnConfirm once
            // per click.
            View.OnConfirm -= OnConfirm;
        }

        private void OnConfirm()
        {
            var area = GameEntityModel.OwnActiveArea;
            // The hero is looked up in the current kingdom, while the castle below is looked up in
            // the area's own kingdom.
            HeroVO hero = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, area.SelectedHero().GameEntityToken.EntityId);
            MovementStartNetworkRequestSignal.Dispatch(hero, CastleModel.GetWorldObject(area.KingdomType, area.GameEntityToken.EntityId).Position);
            RequestClose();
        }
    }
}
