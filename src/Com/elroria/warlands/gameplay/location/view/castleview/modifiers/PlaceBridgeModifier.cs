using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;
using com.elroria.warlands.gameplay.location.view.fortification.factories.tilevo;

namespace com.elroria.warlands.gameplay.location.view.castleview.modifiers
{
    /// <summary>
    /// Puts the bridge over the moat in front of the gate: the gatehouse stands on the east wall at
    /// the gate row (see TowerConnectionModifier.IsGate), so the first east moat piece on that row
    /// becomes the bridge. Guessed: a one-cell bridge on the gate row itself.
    /// </summary>
    public class PlaceBridgeModifier : AGridModifier
    {
        public override void Modify(IList<FortificationTileVO> tileVos, IAreaFortificationModel fortificationModel)
        {
            if (fortificationModel.MoatVO == null)
                return;
            for (int i = 0; i < tileVos.Count; i++)
            {
                var tileVo = tileVos[i];
                if (tileVo.Type == TileType.MoatEast && tileVo.Row == SpecialTilePositions.GateRowIndex)
                {
                    tileVos[i] = new MoatVO(tileVo.Column, tileVo.Row, TileType.MoatBridge);
                    return;
                }
            }
        }
    }
}
