// Stand-in for Matrox.PowerDesk.Win32Wrapper's system calls (a Win32 API wrapper; Windows is not
// here). ExitWindows is a plain stand-in: it restarts nothing.
using System;
using System.Windows.Forms;

namespace Matrox.PowerDesk.Win32Wrapper
{
	public class Win32System
	{
		public enum ExitWindowsType
		{
			Restart
		}

		public enum ExitWindowsOverride
		{
			None
		}

		private const int SM_CXVSCROLL = 2;

		/// <summary>Only SM_CXVSCROLL, the width of a vertical scroll bar, is known.</summary>
		public static int GetSystemMetrics(int index)
		{
			if (index == SM_CXVSCROLL)
				return SystemInformation.VerticalScrollBarWidth;
			throw new ArgumentOutOfRangeException("index");
		}

		/// <summary>Writes what was asked to standard error and returns.</summary>
		public static void ExitWindows(ExitWindowsType type, ExitWindowsOverride force)
		{
			Console.Error.WriteLine("ExitWindows stand-in: {0} ({1}) asked; nothing is restarted.", type, force);
		}
	}
}
