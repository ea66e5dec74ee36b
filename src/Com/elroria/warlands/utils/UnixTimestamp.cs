using System;

namespace com.elroria.warlands.utils
{
	/// <summary>
	/// A Unix timestamp function to get the timestamp of the current time in client time
	/// </summary>
	public static class UnixTimestamp
	{
		private static readonly DateTime epochDateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		public static DateTime UnixEpoch
		{
			get { return epochDateTime;}
		}

	    public static int Seconds 
		{
			get
			{
				TimeSpan timespan = DateTime.UtcNow.Subtract(epochDateTime);
				// Whole seconds since the epoch, truncated.
				return (int)timespan.TotalSeconds;
			}
	    }
		/// <summary>
		/// Only the millisecond part (0 to 999) of the current second, not a total. It samples the
		/// clock separately from Seconds, so reading both can straddle a second boundary.
		/// </summary>
		public static int MilliSeconds
		{
			get
			{
				TimeSpan timespan = DateTime.UtcNow.Subtract(epochDateTime);
				return timespan.Milliseconds;
			}
		}
	}
}
