/*
 * Name icon variants: Default at 0, then tiers one to four.
 */
namespace com.elroria.warlands.gameplay.nameplates.enums

{

    public enum ObjecNameIconType

    {

        Default,

        Tier1,

        Tier2,

        Tier3,

        Tier4,

    }

}
