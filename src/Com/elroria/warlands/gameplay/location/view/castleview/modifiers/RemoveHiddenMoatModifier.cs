/*
 * When the fortification model has a moat, trims the west and north moat runs and drops top moat
 * corner tiles from the tile list, editing the list in place.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;
using com.elroria.warlands.gameplay.gameEntity.entities.area;

namespace com.elroria.warlands.gameplay.location.view.castleview.modifiers
{
    public class RemoveHiddenMoatModifier : AGridModifier
    {
        private int numOfTilesToSkip;

        public override void Modify(IList<FortificationTileVO> tileVos, IAreaFortificationModel fortificationModel)
        {
            var moatBuilding = fortificationModel.MoatVO;

            if (moatBuilding != null)
            {
                RemoveMoat(tileVos, TileType.MoatWest);
                RemoveMoat(tileVos, TileType.MoatNorth);
            }
        }

        private void RemoveMoat(IList<FortificationTileVO> tileVos, TileType moatTileType)
        {
            // Reset on each call, so each pass keeps the first matching tile it meets from the end
            // and removes every later match it visits.
            numOfTilesToSkip = 1;

            //When removing hidden moat we need to remove one extra tile. Using numOfTilesToSkip for that tile
            for (var i = tileVos.Count - 1; i > 0; i--)
            {
                var tileVo = tileVos[i];

                if (tileVo.Type == moatTileType)
                {
                    if (numOfTilesToSkip > 0)
                    {
                        numOfTilesToSkip--;
                    }
                    else
                    {
                        tileVos.RemoveAt(i);
                    }
                }

                if (tileVo.Type == TileType.MoatCornerTop)
                {
                    tileVos.RemoveAt(i);
                }
            }
        }
    }
}
