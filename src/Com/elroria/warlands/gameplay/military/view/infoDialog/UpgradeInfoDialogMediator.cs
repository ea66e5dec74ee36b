/*
 * Connects the upgrade info dialog view to the game. While the dialog is open, upgrade clicks are
 * forwarded to UpgradeMilitaryItemSignal and info clicks open the military info dialog. Each
 * properties update gives the view the upgrade data that MilitaryProductionModel holds for the
 * current military type, and null properties close the dialog.
 */
using com.elroria.warlands.commons.helper;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.gameplay.military.view.infoDialog
{
	public class UpgradeInfoDialogMediator : ADialogMediator<UpgradeInfoDialogView, UpgradeInfoDialogVO>
	{
		[Inject]
		public UpgradeMilitaryItemSignal UpgradeMilitaryItemSignal { private get; set; }

		[Inject]
		public MilitaryProductionModel MilitaryProductionModel { private get; set; }

		protected override void OnOpen()
		{
			View.UpgradeButtonClickEvent += OnUpgradeButtonClickEvent;
			View.InfoButtonClickEvent += OnInfoButtonClick;
		}

		protected override void OnDialogPropertiesUpdate()
		{
			// Null properties leave nothing to show, so the dialog asks to close instead of
			// updating.
			if (CurrentProperties == null)
			{
				RequestClose();
				return;
			}

			UpgradeItemVO vo = MilitaryProductionModel.GetUpgradeItemVO(CurrentProperties.MilitaryType);
			View.UpdateInfoDialog(CurrentProperties, vo);
		}

        private void OnInfoButtonClick() {
            // Opens the military info dialog for the current unit in the foreground, keyed by its
            // unit id.
            OpenDialogSignal.Dispatch(new OpenDialogVO(ScreenIdentifierCreator.MilitaryInfoDialog(CurrentProperties.CurrentMilitaryItemVO.UnitId), new MilitaryInfoDialogPropertiesVO(CurrentProperties.CurrentMilitaryItemVO.MilitaryType, CurrentProperties.CurrentMilitaryItemVO.UnitId, CurrentProperties.CurrentMilitaryItemVO.LevelId)), DialogPriority.ForceForeground);
        }

		protected override void OnClose()
		{
			// Mirrors OnOpen so handlers do not accumulate across reopenings.
			View.UpgradeButtonClickEvent -= OnUpgradeButtonClickEvent;
            View.InfoButtonClickEvent -= OnInfoButtonClick;
		}

		private void OnUpgradeButtonClickEvent(int levelXMLId, UpgradeInfoDialogButtonType type)
		{
			UpgradeMilitaryItemSignal.Dispatch(levelXMLId, type);
		}
	}
}
