/*
 * URL destinations: support, and the Android and Apple store and preclient store entries.
 */
namespace com.elroria.warlands.gameplay.configuration.enums
{
	public enum UrlTarget
	{
		Support,
		AndroidStore,
		AppleStore,
		AndroidPreclientStore,
		ApplePreclientStore
	}
}
