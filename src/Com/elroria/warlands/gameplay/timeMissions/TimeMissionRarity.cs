/*
 * Time mission rarity: None at 0, then Basic up to Legendary at 5.
 */
namespace com.elroria.warlands.gameplay.timeMissions

{

    public enum TimeMissionRarity

    {

        None,

        Basic,

        Common,


        Uncommon,


        Rare,


        Legendary

    }

}
