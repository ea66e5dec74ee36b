/*
 * Battle category: own, alliance or enemy; OwnBattle is the default.
 */
namespace com.elroria.warlands.gameplay.battles
{
	public enum BattleType
	{
		OwnBattle,
		AllianceBattle,
		EnemyBattle
	}
}
