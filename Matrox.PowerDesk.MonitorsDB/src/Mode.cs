/*
 * Reads and writes one display mode stored as a Hashtable, with defaults for absent keys: size
 * 0x0, both flags false, every pixel depth, and no video parameters. ModeArray keeps the raw
 * tables and wraps them in Mode on demand. ModeComparer orders those tables by width, then height.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Matrox.PowerDesk.MonitorsDB
{
	[Serializable]
	internal class Mode : IMode
	{
		private Hashtable	mMode;

		public Mode(Hashtable mode)
		{
			mMode = mode;
		}

		#region IMode

		public Size Size
		{
			get
			{
				if (mMode.Contains("Size"))
				{
					return (Size)mMode["Size"];
				}
				return new Size(0, 0);
			}
			set
			{
				mMode["Size"] = value;
			}
		}

		public bool HideMode
		{
			get
			{
				return (mMode.Contains("Hide") && (bool)mMode["Hide"]);
			}
			set
			{
				mMode["Hide"] = value;
			}
		}

		public bool UseInternalParams
		{
			get
			{
				return (mMode.Contains("Internal") && (bool)mMode["Internal"]);
			}
			set
			{
				mMode["Internal"] = value;
			}
		}

		public PixelDepth PixelDepthSupported
		{
			get
			{
				if (mMode.Contains("PixelDepthSupported"))
				{
					return (PixelDepth)mMode["PixelDepthSupported"];
				}
				else
				{
					return PixelDepth.All;
				}
			}
			set
			{
				// The value is stored as its int, and the getter unboxes that int back to the
				// enum.
				mMode["PixelDepthSupported"] = (int)value;
			}
		}

		public IVideoParametersArray VideoParameters
		{
			get
			{
				// The first read stores an empty list, so simply reading this property adds a key
				// to the mode.
				if (mMode.Contains("VideoParameters"))
				{
					return new VideoParametersArray((ArrayList)mMode["VideoParameters"]);
				}
				else
				{
					ArrayList	videoParametersList = new ArrayList();
					mMode["VideoParameters"] = videoParametersList;
					return new VideoParametersArray(videoParametersList);
				}
			}
		}

		#region Copy

		public bool Copy(IMode mode)
		{
			// Each value is written through its setter, so a source key that is absent becomes an
			// explicit default here; for example, a source with no depth stores All.
			this.Size = mode.Size;
			this.HideMode = mode.HideMode;
			this.UseInternalParams = mode.UseInternalParams;
			this.PixelDepthSupported = mode.PixelDepthSupported;
			IVideoParametersArray srcVideoParamsArray =  mode.VideoParameters;
			// This mode's own parameters are dropped first, so it ends up holding only the source's.
			this.VideoParameters.Clear();
			for (int i = 0; i < srcVideoParamsArray.Count; i ++)
			{
				IVideoParameters srcVideoParams = srcVideoParamsArray.GetVideoParameters(i);
				IVideoParameters dstVideoParams = this.VideoParameters.CreateNewVideoParameters();
				if (!dstVideoParams.Copy(srcVideoParams))
					return false;
			}
			return true;
		}

		#endregion
		#endregion
	}

	internal class ModeComparer : IComparer
	{
		#region IComparer

		public int Compare(object a, object b)
		{
			Mode			modeA;
			Mode			modeB;
			int				result;

			// The list holds raw Hashtables, so each side is wrapped to reach its Size; a missing
			// Size counts as 0x0.
			modeA = new Mode((Hashtable)a);
			modeB = new Mode((Hashtable)b);
			// Width decides first and height breaks ties: 800x600 against 1024x768 gives -224, so
			// 800x600 sorts first; 1280x960 against 1280x1024 gives -64.
			result = modeA.Size.Width - modeB.Size.Width;
			if (result == 0)
			{
				result = modeA.Size.Height - modeB.Size.Height;
			}
			return result;
		}
        
		#endregion
	}
}
