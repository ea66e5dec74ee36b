/*
 * Terrain effect kinds: attack and defense for ranged, cavalry and infantry, sight range changes,
 * defense damage, health and hidden.
 */
namespace com.elroria.warlands.gameplay.worldmap

{

    public enum TerrainTypeEffectType

    {

        RangedAttack,

        RangedDefense,

        CavalryDefense,

        CavalryAttack,

        InfantryAttack,

        InfantryDefense,


        SightRangeMinus,

        SightRangePlus,

        DefenseDamage,

        Health,

        Hidden

    }

}
