/*
 * Starts the Windows Forms message loop on the main form, passing the first command-line argument,
 * or an empty string when none is given.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;
using Matrox.PowerDesk.Escapes;
using Matrox.PowerDesk.MonitorsDB;
using Matrox.PowerDesk.Win32Wrapper;

namespace MonitorManager
{
	public class MainContainer
	{
		[STAThread]
		static void Main(string[] args)
		{
			if (args.Length < 1) {
				Application.Run(new FormMonitorManager (string.Empty));
			} else
			{
				Application.Run(new FormMonitorManager (args[0]));
			}
		}
	}
}
