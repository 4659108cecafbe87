/*
 * Stores one set of monitor limits as four min/max pairs in a caller-supplied Hashtable, under
 * keys named after each range with a Min or Max suffix. Each getter builds a fresh Range from the
 * stored ints, so editing a returned Range changes nothing until it is assigned back. LimitsArray
 * creates instances over an empty table and fills them through Copy.
 */
using System;
using System.Collections;

namespace Matrox.PowerDesk.MonitorsDB
{
	[Serializable]
	internal class Limits : ILimits
	{
		private Hashtable	mLimits;

		public Limits(Hashtable limits)
		{
			mLimits = limits;
		}

		#region ILimits

		public Range VerticalFrequencyRange
		{
			get
			{
				// Both keys must already hold ints; a range that was never assigned has no keys,
				// and the unboxing cast cannot succeed.
				return new Range((int)mLimits["VerticalFrequencyRangeMin"], (int)mLimits["VerticalFrequencyRangeMax"]);
			}
			set
			{
				mLimits["VerticalFrequencyRangeMin"] = value.Minimum;	// int
				mLimits["VerticalFrequencyRangeMax"] = value.Maximum;	// int
			}
		}

		public Range HorizontalFrequencyRange
		{
			get
			{
				return new Range((int)mLimits["HorizontalFrequencyRangeMin"], (int)mLimits["HorizontalFrequencyRangeMax"]);
			}
			set
			{
				mLimits["HorizontalFrequencyRangeMin"] = value.Minimum;	// int
				mLimits["HorizontalFrequencyRangeMax"] = value.Maximum;	// int
			}
		}

		public Range WidthRange
		{
			get
			{
				return new Range((int)mLimits["WidthRangeMin"], (int)mLimits["WidthRangeMax"]);
			}
			set
			{
				mLimits["WidthRangeMin"] = value.Minimum;	// int
				mLimits["WidthRangeMax"] = value.Maximum;	// int
			}
		}

		public Range HeightRange
		{
			get
			{
				return new Range((int)mLimits["HeightRangeMin"], (int)mLimits["HeightRangeMax"]);
			}
			set
			{
				mLimits["HeightRangeMin"] = value.Minimum;	// int
				mLimits["HeightRangeMax"] = value.Maximum;	// int
			}
		}

		public bool Copy(ILimits limits)
		{
			// Clearing first drops any other keys in the table; the source must have all four
			// ranges set, because each one is read through its getter.
			mLimits.Clear();
			VerticalFrequencyRange = limits.VerticalFrequencyRange;
			HorizontalFrequencyRange = limits.HorizontalFrequencyRange;
			WidthRange = limits.WidthRange;
			HeightRange = limits.HeightRange;
			return true;
		}

		#endregion   
	}
}
