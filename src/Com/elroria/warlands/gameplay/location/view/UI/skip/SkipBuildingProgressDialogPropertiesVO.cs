using System;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.location.view.UI.skip
{
	/// <summary>
	/// The building skip dialog, opened while a construction runs: OriginalAction is what the
	/// player wanted to do (upgrade, demolish, repair, build), run once the construction is done.
	/// </summary>
	public class SkipBuildingProgressDialogPropertiesVO : IScreenPropertiesVO
	{
		public Action OriginalAction { get; set; }
	}
}
