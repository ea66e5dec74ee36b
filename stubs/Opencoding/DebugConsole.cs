// Stand-in for the Opencoding debug console window: it keeps the lines written to it (and prints
// them to standard output) and a visibility flag; there is no window.
using System.Collections.Generic;

namespace Opencoding.Console
{
	public class DebugConsole
	{
		private static readonly DebugConsole instance = new DebugConsole();
		private readonly List<string> lines = new List<string>();

		public static DebugConsole Instance
		{
			get { return instance; }
		}

		public static bool IsVisible { get; set; }

		/// <summary>The lines written since the last Clear.</summary>
		public IList<string> Lines
		{
			get { return lines; }
		}

		public static void Log(string message)
		{
			lock (instance.lines)
				instance.lines.Add(message);
			System.Console.WriteLine(message);
		}

		public void Clear()
		{
			lock (lines)
				lines.Clear();
		}
	}
}
