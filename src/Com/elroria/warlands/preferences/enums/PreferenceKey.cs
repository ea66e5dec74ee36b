/*
 * Keys for the PreferenceKey overloads of IPreferenceHandler. Values are implicit from 0, so
 * inserting a member shifts the integer value of every member after it.
 */
namespace com.elroria.warlands.preferences.enums
{
	public enum PreferenceKey
	{
		AccountID,
		AccountPlayerID,
		AccountPlayerName,
		AccountPassword,
		AccountEmail,
		AccountLanguage,
		AccountSavedBool,
		Language,
		TutorialSaveState,
		TutorialPreferenceVersion,
		SessionCount,
		LastVersion,
		SpecialEventTime,
		ServerSavedPrefsCount,
		FacebookIdBoundToAccount,
		FacebookInviterPlayerId,
		BattleReturnToCastle,
		UpgradeArrowsInLocation,
        AccountHintInteractedBool,
		ScreenAnimationsEnabledBool,
		GameAnimationsEnabledBool
	}
}
