/*
 * Terrain kinds with explicit values 0 to 4; None is -1, so a default of 0 is Plain.
 */
namespace com.elroria.warlands.gameplay.worldmap

{
    public enum TerrainType

    {

        Plain = 0,


        Forest = 1,


        Mountain = 2,


        Ice = 3,


        Swamp = 4,


        None = -1


    }

}
