/*
 * Six directions without a plain north or south, plus Center, numbered 0 to 6 in declaration
 * order.
 */
namespace com.elroria.warlands.gameplay.pathfinding.Enums

{

    public enum PathFindingDirection

    {

        East,

        South_East,

        South_West,

        West,

        North_West,

        North_East,

        Center

    }

}
