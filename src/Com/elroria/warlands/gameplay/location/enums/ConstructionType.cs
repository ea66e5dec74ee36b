/*
 * Kinds of construction, with None first so that a default value of 0 means no construction.
 */
namespace com.elroria.warlands.gameplay.location.enums

{


    public enum ConstructionType

    {

        None,


        Building,


        Decoration,


        Keep,

        Gate,

        Wall,


        Moat,

        Tower,

    }

}
