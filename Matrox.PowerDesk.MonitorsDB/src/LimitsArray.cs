/*
 * Keeps a model's limit sets as Limits objects in a shared ArrayList in insertion order, so the
 * indices given to GetLimit and Delete count from the first set added.
 */
using System;
using System.Collections;

namespace Matrox.PowerDesk.MonitorsDB
{
	[Serializable]
	internal class LimitsArray : ILimitsArray
	{
		private ArrayList mLimits;

		public LimitsArray(ArrayList limitsArray)
		{
			mLimits = limitsArray;
		}

		#region ILimitsArray

		public ILimits[] Limits
		{
			get
			{
				return (ILimits[])mLimits.ToArray(typeof(ILimits));
			}
		}

		public ILimits GetLimit(int index)
		{
			return (ILimits)mLimits[index];
		}

		public ILimits CreateNewLimits()
		{
			Hashtable limitHash = new Hashtable();
			Limits limits = new Limits(limitHash);
			mLimits.Add(limits);
			return limits;
		}

		public void Delete(int index)
		{
			mLimits.RemoveAt(index);
		}

		public bool Copy(ILimitsArray limitsArray)
		{
			mLimits.Clear();
			// Emptying the list first makes the result hold exactly the source's limit sets in the
			// source's order; a false result keeps the sets copied so far.
			foreach (ILimits limits in limitsArray.Limits)
				if (!CreateNewLimits().Copy(limits))
					return false;
			return true;
		}

		#endregion
	}
}
