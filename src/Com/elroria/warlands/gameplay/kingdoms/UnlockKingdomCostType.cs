/*
 * Ways to pay for a kingdom unlock: Resources or Gems.
 */
namespace com.elroria.warlands.gameplay.kingdoms
{
	public enum UnlockKingdomCostType
	{
		Resources,
		Gems
	}
}
