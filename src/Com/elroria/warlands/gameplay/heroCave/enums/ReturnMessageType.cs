/*
 * Return message variants: Default, LevelUp or MaxLevel.
 */
namespace com.elroria.warlands.gameplay.heroCave.enums
{
	public enum ReturnMessageType
	{
		Default,
		LevelUp,
		MaxLevel
	}
}
