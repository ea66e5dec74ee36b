/*
 * Formula roles: Attacker or Defender; Attacker is the zero default.
 */
namespace com.elroria.warlands.gameplay.gameEntity.formulas
{
	public enum PlayerType
	{
		Attacker,
		Defender
	}
}
