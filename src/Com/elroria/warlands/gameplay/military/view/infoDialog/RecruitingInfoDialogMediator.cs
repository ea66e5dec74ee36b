/*
 * Mediates the recruiting info dialog. It passes dialog properties to the view and turns a recruit
 * click into closing the dialog and dispatching a recruit signal. An info click opens the military
 * info dialog, and the tutorial can move the slider. While open it rebuilds the dialog VO on each
 * update-each-second signal and hands it to the view's UpdateResources. OnOpen and OnClose add and
 * remove the same handlers, so they stay paired.
 */
namespace com.elroria.warlands.gameplay.military.view.infoDialog
{
	using com.elroria.warlands.commons.helper;
	using com.elroria.warlands.gameplay.military.controller.signals;
	using com.elroria.warlands.gameplay.military.enums;
	using com.elroria.warlands.gameplay.military.model;
	using com.elroria.warlands.gameplay.military.tools.factories;
	using com.elroria.warlands.gameplay.military.vos;
	using com.elroria.warlands.startup.signal;
	using com.elroria.warlands.tutorial.signal;
	using com.elroria.warlands.uiSystem;
	using com.elroria.warlands.uiSystem.events;

	public class RecruitingInfoDialogMediator : ADialogMediator<RecruitingInfoDialogView, RecruitingInfoDialogVO>
	{
		[Inject]
		public RecruitMilitaryItemSignal RecruitMilitaryItemSignal { private get; set; }

		[Inject]
		public TutorialChangeDialogValueSignal TutorialChangeDialogValueSignal { private get; set; }

		[Inject]
		public UpdateEachSecondSignal UpdateEachSecondSignal { get; set; }

		[Inject]
		public MilitaryInfoDialogVOFactory MilitaryInfoDialogVOFactory { get; set; }

		[Inject]
		public MilitaryProductionModel MilitaryProductionModel { get; set; }

		protected override void OnOpen()
		{
			View.RecruitButtonClickEvent += OnRecruitButtonClickEvent;
			View.InfoButtonClickEvent += OnInfoButtonClick;

			TutorialChangeDialogValueSignal.AddListener(this.OnSliderChange);

			UpdateEachSecondSignal.AddListener(HandleUpdateEachSecondSignal);
		}

		private void HandleUpdateEachSecondSignal()
		{
			// The type and mode come from the dialog's own unit, so the refresh keeps showing that
			// unit whatever the production model shows meanwhile.
			var militaryType = View.RecruitingInfoDialogVO.MilitaryItemVO.MilitaryType;
			var militaryProductionType = View.RecruitingInfoDialogVO.MilitaryItemVO.MilitaryProductionType;
			var kingdomType = View.RecruitingInfoDialogVO.KingdomType;
			var levelId = View.RecruitingInfoDialogVO.LevelId;
			RecruitingInfoDialogVO recruitingInfoDialogVO = null;
			// Recruiting and healing each use their own factory method; for any other production
			// type the view receives null.
			if (militaryProductionType == MilitaryProductionType.Recruiting)
			{
				recruitingInfoDialogVO = MilitaryInfoDialogVOFactory.CreateRecruitingInfoDialogVO(militaryType, kingdomType, levelId);
			}
			else if (militaryProductionType == MilitaryProductionType.Healing)
			{
				recruitingInfoDialogVO = MilitaryInfoDialogVOFactory.CreateHospitalInfoDialogVO(militaryType, kingdomType, levelId);
			}

			View.UpdateResources(recruitingInfoDialogVO);
		}

		protected override void OnClose()
		{
			View.RecruitButtonClickEvent -= OnRecruitButtonClickEvent;
			View.InfoButtonClickEvent -= OnInfoButtonClick;

			TutorialChangeDialogValueSignal.RemoveListener(this.OnSliderChange);

			UpdateEachSecondSignal.RemoveListener(HandleUpdateEachSecondSignal);
		}

		protected override void OnDialogPropertiesUpdate()
		{
			View.UpdateRecruitingInfoDialog(CurrentProperties);
		}

		private void OnRecruitButtonClickEvent(RecruitUnitVO vo)
		{
			// The dialog is closed before the recruit signal is dispatched.
			CloseDialogSignal.Dispatch(View.ScreenId);
			RecruitMilitaryItemSignal.Dispatch(vo);
		}

		private void OnSliderChange(float value)
		{
			// Lets the tutorial signal set the slider to the value it carries.
			View.Slider.value = value;
		}

		private void OnInfoButtonClick(int unitId)
		{
			// The new dialog's screen id is derived from the unit id. Its properties carry the
			// current item's military type along with that unit id and the current item's level
			// id.
			OpenDialogSignal.Dispatch(new OpenDialogVO(ScreenIdentifierCreator.MilitaryInfoDialog(unitId),
				new MilitaryInfoDialogPropertiesVO(CurrentProperties.MilitaryItemVO.MilitaryType, unitId, CurrentProperties.MilitaryItemVO.LevelId)), DialogPriority.ForceForeground);
		}
	}
}
