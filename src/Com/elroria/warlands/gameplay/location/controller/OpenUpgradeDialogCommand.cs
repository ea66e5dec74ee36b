/*
 * Opens the upgrade dialog in the foreground for the injected building, wrapped in an
 * UpgradeUIPropertyVO.
 */
using com.elroria.warlands.gameplay.location.view.UI.upgrade.vo;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.uiSystem;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.location.controller
{
	public class OpenUpgradeDialogCommand : Command
	{
		[Inject]
		public IBasicBuildingVO SelectedBuildingVO
		{
			private get;
			set;
		}

		[Inject]
		public OpenDialogSignal OpenDialogSignal
		{
			private get;
			set;
		}

		public override void Execute()
		{
			// With no building selected, no dialog is opened.
			if (SelectedBuildingVO != null)
			{
				UpgradeUIPropertyVO vo = new UpgradeUIPropertyVO
				{
					BuildingVO = SelectedBuildingVO
				};
				OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("UpgradeDialog", "Default"), vo), DialogPriority.ForceForeground);
			}
		}
	}
}
