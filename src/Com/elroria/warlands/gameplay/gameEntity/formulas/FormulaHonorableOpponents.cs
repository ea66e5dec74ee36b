using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.model;

namespace com.elroria.warlands.gameplay.gameEntity.formulas
{
	/// <summary>
	/// Share of the natural honor gain (1.0 = full) a player gets against an opponent. The callers
	/// only show that the share compares both sides' honor and level; the formula here is the
	/// plainest reading of that: the opponent's honor times level over the own honor times level,
	/// capped at 1, so a weaker opponent gives less.
	/// </summary>
	public class FormulaHonorableOpponents
	{
		[Inject]
		public IGameEntityModelReader GameEntityModel { private get; set; }

		public double HonorPercentageForOwnPlayerAsAttacker(int targetHonor, int targetLevel)
		{
			PlayerEntity ownPlayer = GameEntityModel.OwnPlayer;
			return HonorPercentageForAttacker(ownPlayer.GetCurrentHonor(), targetHonor, ownPlayer.GetLevel(), targetLevel);
		}

		public double HonorPercentageForAttacker(int ownHonor, int targetHonor, int ownLevel, int targetLevel)
		{
			return Share(ownHonor, targetHonor, ownLevel, targetLevel);
		}

		/// <summary>
		/// A supporting defender is rated against the attacker the same way.
		/// </summary>
		public double HonorPercentageForSupportDefender(int ownHonor, int targetHonor, int ownLevel, int targetLevel)
		{
			return Share(ownHonor, targetHonor, ownLevel, targetLevel);
		}

		/// <summary>
		/// Full at a share of 1, less for any positive share, otherwise honor is lost.
		/// </summary>
		public HonorGainType GetHonorResultStatus(double percentage)
		{
			if (percentage >= 1d)
			{
				return HonorGainType.Full;
			}
			return percentage > 0d ? HonorGainType.Less : HonorGainType.Lose;
		}

		private static double Share(int ownHonor, int targetHonor, int ownLevel, int targetLevel)
		{
			double own = (double)System.Math.Max(ownHonor, 1) * System.Math.Max(ownLevel, 1);
			double target = (double)System.Math.Max(targetHonor, 0) * System.Math.Max(targetLevel, 0);
			return System.Math.Min(1d, target / own);
		}
	}
}
