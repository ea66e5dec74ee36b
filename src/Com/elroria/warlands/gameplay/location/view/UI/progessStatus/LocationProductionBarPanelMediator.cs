/*
 * The bar's time does not come from the token's construction but from the progress tracked for
 * building in the own active area's kingdom type, read at each properties update and then each
 * second. The token only decides when the bar closes: building and fortification changes share one
 * handler. Listeners are added on open and removed on close, so a closed bar neither ticks nor
 * reacts.
 */
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.location.signals.fortification;
using com.elroria.warlands.gameplay.location.view.UI.progessStatus.vos;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.model;
using com.elroria.warlands.gameplay.progressTracking.vos;
using com.elroria.warlands.startup.signal;
using com.elroria.warlands.utils;

namespace com.elroria.warlands.gameplay.location.view.UI.progessStatus
{
	/// <summary>
	/// Keeps the production bar over its construction and counts its remaining time down each
	/// second; the bar closes once the construction is no longer under construction.
	/// </summary>
	public class LocationProductionBarPanelMediator : AObjectFollowingPanelMediator<LocationProductionBarPanelView, LocationProductionBarPanelPropertyVO>
	{
		[Inject]
		public IGameEntityModelReader GameEntityModelReader { private get; set; }

		[Inject]
		public ProgressTrackingModel ProgressTrackingModel { private get; set; }

		[Inject]
		public UpdateEachSecondSignal UpdateEachSecondSignal { private get; set; }

		[Inject]
		public BuildingChangedSignal BuildingChangedSignal { private get; set; }

		[Inject]
		public FortificationChangedSignal FortificationChangedSignal { private get; set; }

		protected override void OnPanelOpen()
		{
			UpdateEachSecondSignal.AddListener(ShowRemainingTime);
			BuildingChangedSignal.AddListener(OnBuildingChanged);
			FortificationChangedSignal.AddListener(OnBuildingChanged);
		}

		protected override void OnClose()
		{
			base.OnClose();
			UpdateEachSecondSignal.RemoveListener(ShowRemainingTime);
			BuildingChangedSignal.RemoveListener(OnBuildingChanged);
			FortificationChangedSignal.RemoveListener(OnBuildingChanged);
		}

		protected override void OnPropertiesUpdate()
		{
			View.SetTarget(CurrentProperties.TargetPosition);
			ShowRemainingTime();
		}

		private void ShowRemainingTime()
		{
			// One tracked building progress per kingdom type, so every open bar of that area shows
			// the same time.
			IProgressTrackingVOReader progress = ProgressTrackingModel.GetProgress(ProgressTrackingType.Building, GameEntityModelReader.OwnActiveArea.KingdomType);
			// Without tracked progress the bar shows full (1) and zero seconds rather than
			// closing.
			View.SetProgress(progress != null ? progress.Progress : 1f, progress != null ? progress.RemainingSeconds : 0f);
		}

		private void OnBuildingChanged(BuildingToken token)
		{
			// Before the first properties update there is no token to compare, and changes to
			// other constructions are ignored.
			if (CurrentProperties == null || token != CurrentProperties.BuildingToken)
			{
				return;
			}
			BuildingVO construction = GameEntityModelReader.OwnActiveArea.GetConstruction(token);
			// A construction that left the area (null) closes the bar just as a finished one does.
			if (construction == null || !construction.IsUnderConstruction)
			{
				RequestClose();
			}
		}
	}
}
