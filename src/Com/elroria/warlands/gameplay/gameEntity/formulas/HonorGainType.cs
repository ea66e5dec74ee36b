/*
 * Honor gain outcomes: Full, Less or Lose; Full is the default.
 */
namespace com.elroria.warlands.gameplay.gameEntity.formulas
{
	public enum HonorGainType
	{
		Full,
		Less,
		Lose
	}
}
