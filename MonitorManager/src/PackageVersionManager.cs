/*
 * Holds fixed, build-wide switches that select the package edition and turn features on or off;
 * all are static readonly, so changing one means rebuilding.
 */
namespace MonitorManager
{

	public class PackageVersionManager
    {
		// Version
		public static readonly MonitorManagerPackage MonitorManagerPackage = MonitorManagerPackage.Home;
		public static readonly string Suffix = "";
		// Functionnality depending if version
		public static readonly bool NeedBoardPresent = true;
		public static readonly bool PreventMedicalUsage = true;
		public static readonly bool ExportToXMLSupport = false;
		public static readonly bool ModifySetupSupport = false;
		public static readonly bool DigitalSignalFormatSupport = false;

		public static readonly bool MonitorTypeSupport = true;
	}
}
