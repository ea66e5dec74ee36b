/*
 * Maps tile types to names, keeps a separate debug name map, and looks up the name for a single
 * tile type.
 */
using System.Collections.Generic;


namespace com.elroria.warlands.gameplay.location.view.castleview

{

    public interface ITileNameProvider

    {

        Dictionary<TileType, string> Tilenames { get; }


        Dictionary<TileType, string> DebugTilenames { get; }


        string GetTileName(TileType tileType);

    }

}
