// Stand-in for the outside library Matrox.PowerDesk.Settings (not in this repository, served by
// no registry): the reader and editor interfaces that the monitor database and the program call.
namespace Matrox.PowerDesk.Settings
{
	public interface ISettingsReader
	{
		/// <summary>The named value, or null when the name is absent.</summary>
		object GetSetting(string name);
	}

	public interface ISettingsEditor
	{
		void SetSetting(string name, object value);
	}
}
