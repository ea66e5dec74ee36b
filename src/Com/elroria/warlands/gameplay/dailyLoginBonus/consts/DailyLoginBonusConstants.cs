namespace com.elroria.warlands.gameplay.dailyLoginBonus.consts
{
	/// <summary>
	/// Constants used during Daily Login Bonus flow
	/// </summary>
	public class DailyLoginBonusConstants
	{
		/// <summary>
		/// Minimum allowed day the user can login to claim daily login rewards after (this will likely never change)
		/// </summary>
		public const int DayMin = 1;
		/// <summary>
		/// Maximum allowed day the user can login to claim daily login rewards after. This excludes potential
		/// non-repeatable rewards, thus it's maximum 28 (4 weeks).
		/// </summary>
		public const int DayMax = 28;

		/// <summary>
		/// The day of the week count. Doesn't change, mostly for code readability.
		/// </summary>
		public const int DaysPerWeek = 7;
	}
}
