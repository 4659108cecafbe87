// Stand-in for Matrox.PowerDesk.Win32Wrapper's display enumeration (a Win32 API wrapper; Windows
// is not here): one device per screen that System.Windows.Forms.Screen reports.
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Matrox.PowerDesk.Win32Wrapper
{
	public class Win32Display
	{
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct DISPLAY_DEVICE
		{
			public int cb;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
			public string DeviceName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
			public string DeviceString;
			public int StateFlags;
		}

		private const int DISPLAY_DEVICE_ATTACHED_TO_DESKTOP = 1;
		private const int DISPLAY_DEVICE_PRIMARY_DEVICE = 4;

		/// <summary>
		/// Fills dev with screen number index (from 0) as \\.\DISPLAY(index + 1); false past the
		/// last screen.
		/// </summary>
		public static bool EnumDisplayDevices(string device, int index, ref DISPLAY_DEVICE dev, int flags)
		{
			Screen[] screens = Screen.AllScreens;
			if (index < 0 || index >= screens.Length)
				return false;
			dev.DeviceName = @"\\.\DISPLAY" + (index + 1);
			dev.DeviceString = "Display adapter stand-in for screen " + (index + 1);
			dev.StateFlags = DISPLAY_DEVICE_ATTACHED_TO_DESKTOP | (screens[index].Primary ? DISPLAY_DEVICE_PRIMARY_DEVICE : 0);
			return true;
		}
	}
}
