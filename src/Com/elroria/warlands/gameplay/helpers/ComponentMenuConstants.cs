/*
 * Component menu path prefixes, each ending in a slash so names can be appended.
 */
namespace com.elroria.warlands.gameplay.helpers
{
	public static class ComponentMenuConstants
	{
		public const string Animation = "Animation/";
		public const string Model = "Model/";
		public const string Controller = "Controller/";
	}
}
