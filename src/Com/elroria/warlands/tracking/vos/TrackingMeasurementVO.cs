/*
 * Immutable value holding one frame-rate sample: what triggered it, how long it ran, how many
 * frames it counted, and the minimum, maximum and average frame rate.
 */
using com.elroria.warlands.tracking.enums;

namespace com.elroria.warlands.tracking.vos
{
	public struct TrackingMeasurementVO
	{
		public readonly TrackingMeasurementTrigger Trigger;
		public readonly float DurationInSeconds;
		public readonly int TotalFrames;
		public readonly float AverageFps;
		public readonly float MinFps;
		public readonly float MaxFps;

		public TrackingMeasurementVO(TrackingMeasurementTrigger trigger, float durationInSeconds, int totalFrames, float minFps, float maxFps)
		{
			this.Trigger = trigger;
			this.DurationInSeconds = durationInSeconds;
			this.TotalFrames = totalFrames;
			// Average is derived, not passed in: 300 frames over 5 seconds gives 60 fps. A
			// duration of zero gives infinity, or NaN with zero frames, under float division.
			this.AverageFps = (float) this.TotalFrames / this.DurationInSeconds;
			this.MinFps = minFps;
			this.MaxFps = maxFps;
		}
	}
}
