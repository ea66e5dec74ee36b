using System;

namespace com.elroria.warlands.utils
{
	public static class TimeUtil
	{
		/// <summary>
		/// Set when the class is first initialised, which can be later than application start. The
		/// value is also unaffected by Time.timeScale.
		/// </summary>
		private static readonly DateTime startingTime = DateTime.UtcNow;

		/// <summary>
		/// Gets seconds passed since startup (UTC).
		/// </summary>
		/// <value>The real time since startup.</value>
		public static float RealTimeSinceStartup
		{
			get
			{
				// A float keeps about 7 significant digits, so sub-millisecond resolution fades
				// over long sessions.
				return (float)DateTime.UtcNow.Subtract(startingTime).TotalSeconds;
			}
		}
		
		/// <summary>
		/// Gets seconds passed since a given date (UTC).
		/// </summary>
		/// <value>The real time since given date.</value>
		public static float RealTimeSinceDate(DateTime startTime)
		{
			return (float)DateTime.UtcNow.Subtract(startTime).TotalSeconds;
		}

	}
}
