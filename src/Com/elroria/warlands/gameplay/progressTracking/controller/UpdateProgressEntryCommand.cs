using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.model;
using com.elroria.warlands.gameplay.progressTracking.signal;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.progressTracking.controller
{
	/// <summary>
	/// Writes a process's remaining seconds (0 when it ended) into the progress tracking model
	/// and tells its readers, such as the HUD production panel, that the model changed.
	/// </summary>
	public class UpdateProgressEntryCommand : Command
	{
		[Inject]
		public int CompletionInSeconds { private get; set; }

		[Inject]
		public ProgressTrackingType TrackingType { private get; set; }

		[Inject]
		public KingdomType KingdomType { private get; set; }

		[Inject]
		public ProgressTrackingModel ProgressTrackingModel { private get; set; }

		[Inject]
		public ProgressTrackingModelChangedSignal ProgressTrackingModelChangedSignal { private get; set; }

		public override void Execute()
		{
			ProgressTrackingModel.UpdateEntry(CompletionInSeconds, TrackingType, KingdomType);
			ProgressTrackingModelChangedSignal.Dispatch();
		}
	}
}
