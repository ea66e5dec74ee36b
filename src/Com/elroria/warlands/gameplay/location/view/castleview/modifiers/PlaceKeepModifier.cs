using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;

namespace com.elroria.warlands.gameplay.location.view.castleview.modifiers
{
    /// <summary>
    /// The keep tile marks the wall path's origin until the walls are laid; then it moves to the
    /// keep's own place behind the top-left corner (SpecialTilePositions).
    /// </summary>
    public class PlaceKeepModifier : AGridModifier
    {
        public override void Modify(IList<FortificationTileVO> tileVos, IAreaFortificationModel fortificationModel)
        {
            for (int i = 0; i < tileVos.Count; i++)
            {
                if (tileVos[i].Type == TileType.Keep)
                {
                    tileVos[i] = new FortificationTileVO(SpecialTilePositions.KeepColumnIndex, SpecialTilePositions.KeepRowIndex, TileType.Keep);
                    return;
                }
            }
        }
    }
}
