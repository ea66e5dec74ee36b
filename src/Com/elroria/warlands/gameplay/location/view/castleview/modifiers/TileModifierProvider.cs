/*
 * Builds a fixed, ordered chain of grid modifiers and runs them over one shared tile list, so each
 * modifier sees the tiles added or removed by the ones before it: moat work comes first, then
 * bridges, tower connections, gates and the keep.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.gameEntity.entities.area;

namespace com.elroria.warlands.gameplay.location.view.castleview.modifiers
{
    public class TileModifierProvider
    {
        private readonly IList<AGridModifier> modifiers = new List<AGridModifier>();
        private TowerConnectionModifier towerConnectionModifier;

        public TileModifierProvider()
        {
            CreateModifiers();
        }

        /// <summary>
        /// Only the tower connection modifier takes this count. Call this before ModifyTiles,
        /// because the value persists and is read during that modifier's Modify.
        /// </summary>
        public void SetAmountOfTowers(int amount)
        {
            towerConnectionModifier.SetAmountOfTowers(amount);
        }

        public void ModifyTiles(IList<FortificationTileVO> tileVOs, Queue<FortificationBuildingVO> towers, IAreaFortificationModel fortificationModel)
        {
            foreach (var modifier in modifiers)
            {
                // Every modifier gets the same tower queue instance before it runs.
                modifier.SetTowers(towers);
                modifier.Modify(tileVOs, fortificationModel);
            }
        }

        private void CreateModifiers()
        {
            modifiers.Add(new MoatModifier());
            modifiers.Add(new RemoveHiddenMoatModifier());
            modifiers.Add(new PlaceBridgeModifier());

            towerConnectionModifier = new TowerConnectionModifier();

            modifiers.Add(towerConnectionModifier);
            modifiers.Add(new PlaceGateModifier());
            modifiers.Add(new PlaceKeepModifier());
        }
    }
}
