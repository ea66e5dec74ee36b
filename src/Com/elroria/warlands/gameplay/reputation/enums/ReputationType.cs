/*
 * Reputation kinds; Undefined is last at 2, so the zero default is Honor.
 */
namespace com.elroria.warlands.gameplay.reputation.enums

{

    public enum ReputationType

    {

         Honor,


         Fear,


         Undefined

    }

}
