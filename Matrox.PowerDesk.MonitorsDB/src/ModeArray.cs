/*
 * Presents a model's modes, kept as raw Hashtables in a shared ArrayList, as Mode wrappers, and
 * declares the enums used by the monitor settings. Indices are valid only against the
 * width-then-height order. A mode returned by CreateNewMode stays at the end of the list until the
 * next sort moves it into place.
 */
using System;
using System.Collections;

namespace Matrox.PowerDesk.MonitorsDB
{
	[Serializable]
	public class ModeArray : IModeArray
	{
		private ArrayList	mModes;

		public ModeArray(ArrayList modes)
		{
			mModes = modes;
		}

		#region IModeArray

		public IMode[] Modes
		{
			get
			{
				ArrayList	modes = new ArrayList();

				// Sorts the stored list in place, so reading Modes reorders the saved data.
				mModes.Sort(new ModeComparer());
				foreach (Hashtable mode in mModes)
				{
					modes.Add(new Mode(mode));
				}
				return (IMode[])modes.ToArray(typeof(IMode));
			}
		}

		/// <summary>
		/// ArrayList.Sort is not stable, so two modes of equal size may swap indices between sorts.
		/// </summary>
		public IMode GetMode(int index)
		{
			// Sorting before indexing keeps indices matching the order given by Modes.
			mModes.Sort(new ModeComparer());
			return new Mode((Hashtable)mModes[index]);
		}

		public IMode CreateNewMode()
		{
			Hashtable	hash = new Hashtable();
			Mode		mode = new Mode(hash);

			mModes.Add(hash);
			return mode;
		}

		public void Delete(int index)
		{
			// The index refers to the sorted order, as in GetMode.
			mModes.Sort(new ModeComparer());
			mModes.RemoveAt(index);
		}

		public void Clear()
		{
			mModes.Clear();
		}

		public bool Copy(IModeArray modeArray)
		{
			Clear();
			// Reading modeArray.Modes sorts the source's list as well, and the copies are appended
			// in that sorted order.
			foreach (IMode mode in modeArray.Modes)
				if (!this.CreateNewMode().Copy(mode))
					return false;
			return true;
		}
		#endregion
	}
}

namespace Matrox.PowerDesk.MonitorsDB
{
	#region Misc

	/// <summary>
	/// ModelInfo stores the chosen value as an int and reports Automatic when no value is stored;
	/// MonitorType follows the same rule.
	/// </summary>
	public enum DigitalFormat
	{
		Automatic,
		Standard8BitsPerChannel,
		Standard8BitsPerChannelDualLink,
		Standard10BitsPerChannelDualLink,
		Gray8BitsPerChannelPackedPixelsA,
		Gray8BitsPerChannelPackedPixelsB,
		Gray8BitsPerChannelPackedPixelsC,
		Gray10BitsPerChannelPackedPixelsA,
		Gray10BitsPerChannelPackedPixelsB,
		Gray10BitsPerChannelPackedPixelsC
	}

	public enum MonitorType
	{
		Automatic,
		Digital,
		Analog,
		AnalogDigital,
		TV
	}

	/// <summary>
	/// Mode stores the chosen value as an int and reports All, which is -1 with every bit set, when
	/// no value is stored.
	/// </summary>
	[Flags]
	public enum PixelDepth
	{
		HeightBits = 0,
		SixteenBits = 1,
		TwentyFourBits = 2,
		ThirthyBits = 3,
		ThirthyTwoBits = 4,
		FourtyBits = 5,
		All = -1
	}

	#endregion
}
