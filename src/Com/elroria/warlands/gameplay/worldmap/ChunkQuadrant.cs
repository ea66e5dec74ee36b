/*
 * Chunk quadrants: None at 0, then the four diagonal quarters.
 */
namespace com.elroria.warlands.gameplay.worldmap

{

    public enum ChunkQuadrant

    {

        None,

        NorthEast,

        NorthWest,

        SouthEast,

        SouthWest

    }

}
