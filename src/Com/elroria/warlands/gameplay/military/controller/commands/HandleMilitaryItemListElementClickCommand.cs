using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.tools.factories;
using com.elroria.warlands.uiSystem;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.military.controller.commands
{
	/// <summary>
	/// A unit card of the production dialog's shown tab was clicked: recruiting and healing cards
	/// open the recruiting dialog (the card's level id, or the wounded unit's id in the hospital),
	/// upgrade cards the upgrade dialog of that level.
	/// </summary>
	public class HandleMilitaryItemListElementClickCommand : Command
	{
		[Inject]
		public KingdomType KingdomType { private get; set; }

		[Inject]
		public int ItemId { private get; set; }

		[Inject]
		public MilitaryProductionModel MilitaryProductionModel { private get; set; }

		[Inject]
		public MilitaryInfoDialogVOFactory MilitaryInfoDialogVOFactory { private get; set; }

		[Inject]
		public OpenDialogSignal OpenDialogSignal { private get; set; }

		public override void Execute()
		{
			MilitaryType militaryType = MilitaryProductionModel.CurrentMilitaryType;
			IScreenPropertiesVO properties;
			string dialog;
			switch (MilitaryProductionModel.CurrentMilitaryProductionType)
			{
				case MilitaryProductionType.Recruiting:
					dialog = DialogConstants.MilitaryProductionInfoDialog;
					properties = MilitaryInfoDialogVOFactory.CreateRecruitingInfoDialogVO(militaryType, KingdomType, ItemId);
					break;
				case MilitaryProductionType.Healing:
					dialog = DialogConstants.MilitaryProductionInfoDialog;
					properties = MilitaryInfoDialogVOFactory.CreateHospitalInfoDialogVO(militaryType, KingdomType, ItemId);
					break;
				default:
					dialog = DialogConstants.MilitaryUpgradeInfoDialog;
					properties = MilitaryInfoDialogVOFactory.CreateUpgradeInfoDialogVO(militaryType, KingdomType, ItemId);
					break;
			}
			OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(dialog, "Default"), properties), DialogPriority.ForceForeground);
		}
	}
}
