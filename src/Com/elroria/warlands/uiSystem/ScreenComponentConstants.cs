/*
 * String keys for screen components, each value equal to its constant name.
 */
using com.elroria.warlands.utils;

namespace com.elroria.warlands.uiSystem
{
	public class ScreenComponentConstants
	{
		public const string DialogNavigator = "DialogNavigator";
		public const string TabButtonsComponent = "TabButtonsComponent";
		public const string TechTree = "TechTree";
	}
}
