/*
 * Numeric server state IDs grouped into final, cooldown and non-final sets, used for membership
 * checks on incoming offers.
 */
namespace com.elroria.warlands.privateOfferSystem.constants
{
	public static class PrivateOfferStateGroups
	{
		public static readonly int[] FinalStates = { 400, 401, 444, 10, 421, 422, 423, 442, 443, 441, 200 };
		public static readonly int[] CooldownStates = { 50, 51 };
		public static readonly int[] NonFinalStates = { 10, 21, 22, 40, 41, 240 };
	}
}
