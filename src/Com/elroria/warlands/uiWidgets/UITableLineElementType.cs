/*
 * Table line element kinds; None is 0, then Text, LocalizeText and Sprite.
 */
namespace com.elroria.warlands.uiWidgets
{
	public enum UITableLineElementType
	{
		None,
		Text,
		LocalizeText,
		Sprite
	}
}
