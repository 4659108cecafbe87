/*
 * Presents a mode's timing entries, stored as raw Hashtables in the mode's ArrayList, as
 * VideoParameters wrappers created anew on each access. Unlike ModeArray, it never sorts, so
 * indices follow insertion order.
 */
using System;
using System.Collections;

namespace Matrox.PowerDesk.MonitorsDB
{
	[Serializable]
	internal class VideoParametersArray : IVideoParametersArray
	{
		private ArrayList	mVideoParametersList;

		public VideoParametersArray(ArrayList videoParametersList)
		{
			mVideoParametersList = videoParametersList;
		}

		#region IVideoParameters

		public IVideoParameters[] VideoParameters
		{
			get
			{
				// The returned array is a snapshot of wrappers: entries added later are missing
				// from it, but writes through its wrappers reach the stored tables.
				ArrayList	videoParametersList = new ArrayList();

				foreach (Hashtable videoParameters in mVideoParametersList)
				{
					videoParametersList.Add(new VideoParameters(videoParameters));
				}
				return (IVideoParameters[])videoParametersList.ToArray(typeof(IVideoParameters));
			}
		}

		public IVideoParameters GetVideoParameters(int index)
		{
			return new VideoParameters((Hashtable)mVideoParametersList[index]);
		}

		public IVideoParameters CreateNewVideoParameters()
		{
			Hashtable				hash = new Hashtable();
			VideoParameters			videoParameters = new VideoParameters(hash);

			mVideoParametersList.Add(hash);
			return videoParameters;
		}

		public void Delete(int index)
		{
			mVideoParametersList.RemoveAt(index);
		}

		public void Clear()
		{
			mVideoParametersList.Clear();
		}

		public int Count
		{
			get
			{
				return mVideoParametersList.Count;
			}
		}
		
		#endregion
	}
}
