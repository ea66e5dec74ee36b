using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;

namespace com.elroria.warlands.gameplay.gameEntity.helpers
{
	/// <summary>
	/// Limbo (an area not placed in any kingdom yet) counts as the main kingdom wherever a real
	/// kingdom is needed: asset names, shader and lock lookups.
	/// </summary>
	public static class KingdomTypeExtensions
	{
		public static KingdomType WithoutLimbo(this KingdomType kingdomType)
		{
			return kingdomType == KingdomType.Limbo ? KingdomType.MainKingdom : kingdomType;
		}
	}
}
