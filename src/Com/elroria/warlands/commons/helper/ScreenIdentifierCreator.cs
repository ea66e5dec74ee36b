using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.commons.helper
{
	/// <summary>
	/// Screen identifiers of dialogs that exist once per shown item: the item id is the instance
	/// name, so two items get two dialogs.
	/// </summary>
	public static class ScreenIdentifierCreator
	{
		public static ScreenIdentifier MilitaryInfoDialog(int unitId)
		{
			return new ScreenIdentifier(DialogConstants.MilitaryInfoDialog, unitId.ToString());
		}

		public static ScreenIdentifier PlayerInfoDialog(int playerId)
		{
			return new ScreenIdentifier(DialogConstants.PlayerInfoDialog, playerId.ToString());
		}
	}
}
