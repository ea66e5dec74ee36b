/*
 * World map object kinds with explicit values: castle 0, hero 1, treasure 2.
 */
namespace com.elroria.warlands.gameplay.worldmap

{
    public enum WorldMapObjectType

    {

        Castle = 0,


        Hero = 1,


        Treasure = 2

    }

}
