/*
 * Holds one shared ResourceManager that looks up message and caption text by key in the embedded
 * MonitorManager.Strings resources.
 */
using System.Reflection;
using System.Resources;
using Matrox.PowerDesk.Settings;
using Microsoft.Win32;


namespace MonitorManager
{
	public class StaticManagers 
	{

		public static ResourceManager StringManager = new ResourceManager("MonitorManager.Strings", Assembly.GetExecutingAssembly());

	}
}
