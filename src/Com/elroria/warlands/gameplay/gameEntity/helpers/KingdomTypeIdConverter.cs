using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;

namespace com.elroria.warlands.gameplay.gameEntity.helpers
{
	/// <summary>
	/// Turns a kingdom's balancing id (as listed in "availableInKingdoms") into its KingdomType;
	/// an id of no known kingdom gives Limbo.
	/// </summary>
	public static class KingdomTypeIdConverter
	{
		public static KingdomType ConvertToKingdomType(int kingdomId)
		{
			switch (kingdomId)
			{
				case 125100000:
					return KingdomType.MainKingdom;
				case 125100001:
					return KingdomType.IceKingdom;
				case 125100002:
					return KingdomType.SwampKingdom;
				default:
					return KingdomType.Limbo;
			}
		}
	}
}
