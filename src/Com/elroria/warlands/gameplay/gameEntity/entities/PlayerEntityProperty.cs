namespace com.elroria.warlands.gameplay.gameEntity.entities
{
	/// <summary>
	/// Item ids of a player entity's values read by GetIntValue: the honor that decides how much
	/// honor a fight against an opponent gains (the battle setup reads the same id as the own
	/// honor).
	/// </summary>
	public static class PlayerEntityProperty
	{
		public const int HONOR_SENSITIVITY = 101100124;
	}
}
