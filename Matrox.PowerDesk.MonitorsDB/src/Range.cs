/*
 * Holds a mutable pair of int bounds and does not check that the minimum stays at or below the
 * maximum.
 */
namespace Matrox.PowerDesk.MonitorsDB
{
	public class Range
	{
		public int	mMinimum;
		public int	mMaximum;

		public Range(int minimum, int maximum)
		{
			mMinimum = minimum;
			mMaximum = maximum;
		}

		public int Minimum
		{
			get
			{
				return mMinimum;
			}
			set
			{
				mMinimum = value;
			}
		}

		public int Maximum
		{
			get
			{
				return mMaximum;
			}
			set
			{
				mMaximum = value;
			}
		}
	}
}
