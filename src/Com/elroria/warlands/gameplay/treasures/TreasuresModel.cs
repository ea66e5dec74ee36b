/*
 * Model storing the world map's treasures, relying on the generic world-map model base for storage
 * and lookup by kingdom, id and player. The explicit IWorldmapModelReader members only forward to
 * the base methods, so code reading through that interface gets exactly the base results.
 * ITreasureModelReader is the interface through which the view controller reads the treasures of
 * the current kingdom.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.worldmap;
using System.Collections.Generic;

namespace com.elroria.warlands.gameplay.treasures
{
    public class TreasuresModel : AWorldmapModel<TreasureVO>, IWorldmapModelReader<TreasureVO>, ITreasureModelReader
    {
        TreasureVO IWorldmapModelReader<TreasureVO>.GetWorldObject(KingdomType kingdomType, int id)
        {
            return GetWorldObject(kingdomType, id);
        }

        TreasureVO IWorldmapModelReader<TreasureVO>.FindWorldObject(int id)
        {
            return FindWorldObject(id);
        }

        List<TreasureVO> IWorldmapModelReader<TreasureVO>.GetPlayerWorldObjects(KingdomType kingdomType, int playerId)
        {
            return GetPlayerWorldObjects(kingdomType, playerId);
        }

        List<TreasureVO> IWorldmapModelReader<TreasureVO>.GetOtherWorldObjects(KingdomType kingdomType, int playerId)
        {
            return GetOtherWorldObjects(kingdomType, playerId);
        }

        bool IWorldmapModelReader<TreasureVO>.HasWorldObject(KingdomType kingdomType, int id)
        {
            return HasWorldObject(kingdomType, id);
        }
    }
}
