namespace com.elroria.warlands.utils.helpers
{
	/// <summary>
	/// Balancing rules computed on the client before a request is offered.
	/// </summary>
	public static class BalancingCalculation
	{
		/// <summary>
		/// A hero may attack another when its attack power reaches the defender's strength scaled
		/// by the balancing factor (the assault restraint); e.g. strength 1000 and factor 0.5 need
		/// at least 500. The battle setup dialog checks hero defenders by the same rule.
		/// </summary>
		public static bool HeroAttackPermission(float attackPower, float defenderStrength, float balanceFactor)
		{
			return attackPower >= defenderStrength * balanceFactor;
		}
	}
}
