/*
 * Two people subtypes: Male at 0 and Female at 1.
 */
namespace com.elroria.warlands.gameplay.people.enums

{

    public enum PeopleSubType

    {

        Male,

        Female,

    }

}
