/*
 * People kinds: None as the zero default, then a citizen and three worker kinds.
 */
namespace com.elroria.warlands.gameplay.people.enums

{

    public enum PeopleType

    {

        None,

        Citizen,

        WoodCutter,

        Farmer,

        Stonecutter

    }

}
