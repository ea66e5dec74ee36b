namespace com.elroria.warlands.gameplay.worldmap
{
	/// <summary>
	/// Names of the parameters of a hero's animator on the world map: the movement speed (negative
	/// when walking backwards) and whether it is attacking.
	/// </summary>
	public static class HeroMovement
	{
		public const string MovementKey = "MovementSpeed";

		public const string AttackKey = "Attack";
	}
}
