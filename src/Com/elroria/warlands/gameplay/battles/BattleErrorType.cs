/*
 * Battle error cases; NoHeroSelected is zero, the default value.
 */
namespace com.elroria.warlands.gameplay.battles
{
	public enum BattleErrorType
	{
		NoHeroSelected,
		HeroInCombat,
		HeroInCave,
		HeroWithoutUnits,
		IsAssaultBattle,
        SupportersLimitReached, 
        NotEnoughAttackPower
	}
}
