/*
 * Declares the contract for a monitor model's frequency and size limits, each a pair of int
 * bounds, and for an indexed, copyable list of limit sets.
 */
namespace Matrox.PowerDesk.MonitorsDB
{
	#region ILimits

	public interface ILimits
	{
		Range VerticalFrequencyRange { get; set; }
		Range HorizontalFrequencyRange { get; set; }
		Range WidthRange { get; set; }
		Range HeightRange { get; set; }
		bool Copy(ILimits limits);
	}

	public interface ILimitsArray
	{
		ILimits[] Limits { get; }
		ILimits GetLimit(int index);
		ILimits CreateNewLimits();
		void Delete(int index);
		bool Copy(ILimitsArray limitsArray);
	}

	#endregion
}
