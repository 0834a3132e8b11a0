using System;

namespace sellalia
{
	/// <summary>
	/// Clock readings for the game timers: a millisecond tick count and the local time of day.
	/// </summary>
	public class TimeUtil
	{
		private static readonly System.Diagnostics.Stopwatch s_clock = System.Diagnostics.Stopwatch.StartNew();

		/// <summary>
		/// Milliseconds since the program started; only differences between two ticks mean anything.
		/// </summary>
		public static long GetTickCount()
		{
			return s_clock.ElapsedMilliseconds;
		}

		/// <summary>
		/// The local time as "HH:mm".
		/// </summary>
		public static string GetHourMinute()
		{
			return DateTime.Now.ToString("HH:mm");
		}
	}
}
