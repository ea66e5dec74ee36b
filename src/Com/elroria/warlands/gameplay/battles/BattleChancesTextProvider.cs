namespace com.elroria.warlands.gameplay.battles
{
	/// <summary>
	/// The text id of the battle chances shown in the preparation dialog for a side's share of
	/// both sides' power (0 to 1; NaN when neither side has power reads as even).
	/// </summary>
	public static class BattleChancesTextProvider
	{
		private const string TextIdPrefix = "battleSystem_battleChances_";

		public static string GetBattleChancesText(float share)
		{
			if (float.IsNaN(share))
			{
				return TextIdPrefix + "even";
			}
			if (share < 0.25f)
			{
				return TextIdPrefix + "veryLow";
			}
			if (share < 0.45f)
			{
				return TextIdPrefix + "low";
			}
			if (share <= 0.55f)
			{
				return TextIdPrefix + "even";
			}
			return share <= 0.75f ? TextIdPrefix + "high" : TextIdPrefix + "veryHigh";
		}
	}
}
