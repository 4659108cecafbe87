/*
 * Declares one mode's timing entry (front porch, sync, back porch, polarity and refresh rate for
 * each direction) and an insertion-ordered list of such entries.
 */
namespace Matrox.PowerDesk.MonitorsDB
{
	#region IVideoParameters

	public interface IVideoParameters
	{
		bool Interlaced { get; set; }
		int PixelClock { get; set; }
		decimal VerticalRefreshRate { get; set; }
		int VerticalFrontPorch { get; set; }
		int VerticalSync { get; set; }
		int VerticalBackPorch { get; set; }
		bool VerticalPolarity { get; set; }
		decimal HorizontalRefreshRate { get; set; }
		int HorizontalFrontPorch { get; set; }
		int HorizontalSync { get; set; }
		int HorizontalBackPorch { get; set; }
		bool HorizontalPolarity { get; set; }

		bool Copy(IVideoParameters videoParameters);
	}

	/// <summary>
	/// Unlike the limit and mode lists, this list has no Copy; Mode.Copy rebuilds it entry by
	/// entry.
	/// </summary>
	public interface IVideoParametersArray
	{
		IVideoParameters[] VideoParameters { get; }
		IVideoParameters GetVideoParameters(int index);
		IVideoParameters CreateNewVideoParameters();
		void Delete(int index);
		void Clear();
		int Count { get; }
	}

	#endregion
}
