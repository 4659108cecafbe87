using System.Drawing;

namespace Matrox.PowerDesk.MonitorsDB
{
	#region IModeArray

	public interface IMode
	{
		Size Size { get; set; }
		bool HideMode { get; set; }
		bool UseInternalParams { get; set; }
		PixelDepth PixelDepthSupported { get; set; }
		IVideoParametersArray VideoParameters { get; }
		bool Copy(IMode mode);
	}

	public interface IModeArray
	{
		/// <summary>
		/// Reading Modes or calling GetMode or Delete sorts the stored list by width, then height.
		/// </summary>
		IMode[] Modes { get; }
		IMode GetMode(int index);
		IMode CreateNewMode();
		/// <summary>
		/// The index refers to the sorted order.
		/// </summary>
		void Delete(int index);
		void Clear ();
		bool Copy(IModeArray modeArray);
	}

	#endregion

}
