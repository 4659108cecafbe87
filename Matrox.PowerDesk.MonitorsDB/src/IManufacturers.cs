/*
 * Declares the top-level catalogue that maps unique manufacturer names to their model collections,
 * including a copy that creates a manufacturer from an existing model set.
 */
namespace Matrox.PowerDesk.MonitorsDB
{
	/// <summary>
	/// Interface for Manufacturers.
	/// </summary>
	public interface IManufacturers
	{
		string[] GetManufacturersName();
		bool Contains(string manufacturerName);
		bool AddManufacturer(string manufacturerName);
		void DeleteManufacturer(string manufacturerName);
		bool RenameManufacturer(string originalName, string newName);
		IModels GetModels(string manufacturerName);
		bool Copy(string manufacturerName, IModels models);
	}
}
