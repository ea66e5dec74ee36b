/*
 * Names of the conditions an offer can test, in four families (player level, player XP, stone,
 * wood), each with Between, Min, Max and Equals variants. The XP values spell "XP" in capitals,
 * unlike the identifiers, so compare against these constants rather than retyped text.
 */
namespace com.elroria.warlands.privateOfferSystem.constants
{
	public class PrivateOfferConditionConstants
	{
		public const string PlayerLevelBetween = "playerLevelBetween";
		public const string PlayerLevelMin = "playerLevelMin";
		public const string PlayerLevelMax = "playerLevelMax";
		public const string PlayerLevelEquals = "playerLevelEquals";

		public const string PlayerXpBetween = "playerXPBetween";
		public const string PlayerXpMin = "playerXPMin";
		public const string PlayerXpMax = "playerXPMax";
		public const string PlayerXpEquals = "playerXPEquals";

		public const string StoneBetween = "stoneBetween";
		public const string StoneMin = "stoneMin";
		public const string StoneMax = "stoneMax";
		public const string StoneEquals = "stoneEquals";

		public const string WoodBetween = "woodBetween";
		public const string WoodMin = "woodMin";
		public const string WoodMax = "woodMax";
		public const string WoodEquals = "woodEquals";
	}
}
