using UnityEngine;

namespace com.elroria.warlands.gameplay.dailyLoginBonus.components
{
	/// <summary>
	/// Contains the day layout structure referenced when setting up a week's worth of rewards (aka 7 days)
	/// </summary>
	public class DailyLoginBonusRewardWeekComponent : MonoBehaviour
	{
		/// <summary>
		/// The lines are filled in order, up to MaxRewardsPerLine per line.
		/// </summary>
		[SerializeField]
		protected Transform[] rewardLayoutLines;

		[SerializeField]
		protected int maxRewardsPerLine = 3;

		/// <summary>
		/// How many rewards per line (e.g. Monday - Wednesday, Wednesday - Friday and weekend would be 3)
		/// </summary>
		public int MaxRewardsPerLine
		{
			get
			{
				return maxRewardsPerLine;
			}
		}

		/// <summary>
		/// How many reward lines are available
		/// </summary>
		public int RewardLayoutLineCount
		{
			get
			{
				return rewardLayoutLines.Length;
			}
		}

		/// <summary>
		/// Gets Transform for the specified line of rewards to spawn
		/// </summary>
		/// <param name="line">Zero-based line of the rewards to spawn</param>
		/// <returns>Transform of the related reward lines</returns>
		public Transform this[int line]
		{
			// An out-of-range line, including a negative one, returns null instead of throwing, so
			// callers must check for null.
			get {
				// Validate it, we don't want errors
				if(line >= 0 && line < rewardLayoutLines.Length)
				{
					return rewardLayoutLines[line];
				}
				// In case of error, return null, thus return false when used in the x != null
				return null;
			}
		}
	}
}
