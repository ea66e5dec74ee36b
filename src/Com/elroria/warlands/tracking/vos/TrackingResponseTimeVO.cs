/*
 * Measures how long a response took for a named trigger and limits how often a result is reported.
 * StartMeasurement records a start time, and TryGetCurrentDuration later returns the elapsed time,
 * at most once per 60 seconds.
 */
using com.elroria.warlands.utils;

namespace com.elroria.warlands.tracking.vos
{
	public class TrackingResponseTimeVO
	{
		/// <summary>
		/// Zero means no measurement is running; TryGetCurrentDuration resets it to zero after each
		/// reported duration.
		/// </summary>
		float measurementStartTimestamp;


		public TrackingResponseTimeVO(string triggerType)
		{
			this.TriggerType = triggerType;
			this.LastTrackedTimestamp = 0;
			this.measurementStartTimestamp = 0;
		}


		public string TriggerType { get; private set; }
		public float LastTrackedTimestamp { get; set; }


		public void StartMeasurement()
		{
			this.measurementStartTimestamp = TimeUtil.RealTimeSinceStartup;
		}


		/// <summary>
		/// Returns false with duration untouched if no measurement is running or if under 60
		/// seconds have passed since the last report. Example: started at 100, last report at 0,
		/// now 130 gives a duration of 30. A throttled call keeps the start, so the running
		/// measurement stays open.
		/// </summary>
		public bool TryGetCurrentDuration(ref float duration)
		{
			if (this.measurementStartTimestamp <= 0)
			{
				return false;
			}

			float timestamp = TimeUtil.RealTimeSinceStartup;

			if (timestamp - this.LastTrackedTimestamp < 60)
			{
				return false;
			}

			duration = timestamp - this.measurementStartTimestamp;
			this.LastTrackedTimestamp = timestamp;
			this.measurementStartTimestamp = 0f;
			
			return true;
		}
	}
}
