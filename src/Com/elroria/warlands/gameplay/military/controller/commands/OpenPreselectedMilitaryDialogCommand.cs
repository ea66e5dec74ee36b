using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.uiSystem;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.military.controller.commands
{
	/// <summary>
	/// Opens the military production dialog on the given kingdom, list and mode, for the given
	/// hero: the model is set first, as the ring menu does, so the dialog reads them. Unit
	/// boosters (tools) get the booster title.
	/// </summary>
	public class OpenPreselectedMilitaryDialogCommand : Command
	{
		[Inject]
		public PreselectedMilitaryDialogVO PreselectedMilitaryDialogVO { private get; set; }

		[Inject]
		public MilitaryProductionModel MilitaryProductionModel { private get; set; }

		[Inject]
		public OpenDialogSignal OpenDialogSignal { private get; set; }

		public override void Execute()
		{
			var vo = PreselectedMilitaryDialogVO;
			MilitaryProductionModel.SetMilitaryDialogMode(vo.MilitaryDialogMode);
			MilitaryProductionModel.SetCurrentMilitaryProductionType(vo.MilitaryProductionType);
			MilitaryProductionModel.SetCurrentMilitaryType(vo.MilitaryType);
			OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.MilitaryProductionDialog, "Default"),
				new MilitaryProductionDialogPropertiesVO
				{
					KingdomType = vo.KingdomType,
					MilitaryProductionTitle = vo.MilitaryType == MilitaryType.Tool ? MilitaryProductionTitleType.UnitBoosters : MilitaryProductionTitleType.Recruit,
					PreselectedID = vo.HeroId
				}), DialogPriority.ForceForeground);
		}
	}
}
