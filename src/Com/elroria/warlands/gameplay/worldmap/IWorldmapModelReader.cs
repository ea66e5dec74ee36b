/*
 * Generic reader for world map objects, limited to subclasses of AWorldmapObject. Objects are
 * fetched by kingdom and ID or by ID alone. They can be listed per kingdom, split into one
 * player's own and everyone else's by player ID, and tested for presence.
 */
using System.Collections.Generic;

using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;

using com.elroria.warlands.utils.helpers;



namespace com.elroria.warlands.gameplay.worldmap

{
    public interface IWorldmapModelReader<T>

        where T : AWorldmapObject

    {

        T GetWorldObject(KingdomType kingdomType, int id);

        T FindWorldObject(int id);


        List<T> GetWorldObjects(KingdomType kingdomType);

        List<T> GetPlayerWorldObjects(KingdomType kingdomType, int playerId);

        List<T> GetOtherWorldObjects(KingdomType kingdomType, int playerId);


        bool HasWorldObject(KingdomType kingdomType, int id);


    }

}
