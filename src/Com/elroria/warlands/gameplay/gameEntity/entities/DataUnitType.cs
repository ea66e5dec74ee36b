namespace com.elroria.warlands.gameplay.gameEntity.entities
{
	/// <summary>
	/// Id masks of a hero's units for HeroEntity.UnitCount: the common units a hero leads (the
	/// mask the food consumption and the hero list's "no units" check use).
	/// </summary>
	public static class DataUnitType
	{
		public const int COMMON = 100100004;
	}
}
