/*
 * Reads and writes one timing entry of a display mode over a Hashtable held in the mode's video
 * parameter list. Every absent key reads as zero or false, so a newly created entry reports
 * all-zero timings until its values are set. The two refresh rates are kept as decimals rounded to
 * one place, both when stored and when read. The other values are stored as given, with no range
 * checks.
 */
using System;
using System.Collections;

namespace Matrox.PowerDesk.MonitorsDB
{
	[Serializable]
	internal class VideoParameters : IVideoParameters
	{
		private Hashtable	mVideoParameters;

		public VideoParameters(Hashtable videoParameters)
		{
			mVideoParameters = videoParameters;
		}

		#region IVideoParameters

		public bool Interlaced
		{
			get
			{
				// Flags read false unless true was stored, so an entry that was never set reports
				// itself as not interlaced.
				return (mVideoParameters.Contains("Interlaced") && (bool)mVideoParameters["Interlaced"]);
			}
			set
			{
				mVideoParameters["Interlaced"] = value;
			}
		}

		public int PixelClock
		{
			get
			{
				// Only a boxed int can be read back here, because the getter unboxes without
				// conversion.
				if (mVideoParameters.Contains("PixelClock"))
					return (int)mVideoParameters["PixelClock"];
				return 0;
			}
			set
			{
				mVideoParameters["PixelClock"] = value;
			}
		}

		public decimal VerticalRefreshRate
		{
			get
			{
				if (mVideoParameters.Contains("VerticalRefreshRate"))
					return Decimal.Round((decimal)mVideoParameters["VerticalRefreshRate"], 1);
				return 0;
			}
			set
			{
				// The value is stored rounded to one place, with halves going to the even digit:
				// 60.05 is stored as 60.0 and 60.15 as 60.2.
				mVideoParameters["VerticalRefreshRate"] = Decimal.Round(value, 1);
			}
		}

		public int VerticalFrontPorch
		{
			get
			{
				if (mVideoParameters.Contains("VerticalFrontPorch"))
				{
					return (int)mVideoParameters["VerticalFrontPorch"];
				}
				return 0;
			}
			set
			{
				mVideoParameters["VerticalFrontPorch"] = value;
			}
		}

		public int VerticalSync
		{
			get
			{
				if (mVideoParameters.Contains("VerticalSync"))
				{
					return (int)mVideoParameters["VerticalSync"];
				}
				return 0;
			}
			set
			{
				mVideoParameters["VerticalSync"] = value;
			}
		}

		public int VerticalBackPorch
		{
			get
			{
				if (mVideoParameters.Contains("VerticalBackPorch"))
				{
					return (int)mVideoParameters["VerticalBackPorch"];
				}
				return 0;
			}
			set
			{
				mVideoParameters["VerticalBackPorch"] = value;
			}
		}
		
		public bool VerticalPolarity
		{
			get
			{
				return (mVideoParameters.Contains("VerticalPolarity") && (bool)mVideoParameters["VerticalPolarity"]);
			}
			set
			{
				mVideoParameters["VerticalPolarity"] = value;
			}
		}
		
		public decimal HorizontalRefreshRate
		{
			get
			{
				if (mVideoParameters.Contains("HorizontalRefreshRate"))
					return Decimal.Round((decimal)mVideoParameters["HorizontalRefreshRate"], 1);
				return 0;
			}
			set
			{
				// The same one-place rounding applies as for the vertical rate, so 31.46 is stored
				// as 31.5.
				mVideoParameters["HorizontalRefreshRate"] = Decimal.Round(value, 1);
			}
		}

		public int HorizontalFrontPorch
		{
			get
			{
				if (mVideoParameters.Contains("HorizontalFrontPorch"))
				{
					return (int)mVideoParameters["HorizontalFrontPorch"];
				}
				return 0;
			}
			set
			{
				mVideoParameters["HorizontalFrontPorch"] = value;
			}
		}

		public int HorizontalSync
		{
			get
			{
				if (mVideoParameters.Contains("HorizontalSync"))
				{
					return (int)mVideoParameters["HorizontalSync"];
				}
				return 0;
			}
			set
			{
				mVideoParameters["HorizontalSync"] = value;
			}
		}

		public int HorizontalBackPorch
		{
			get
			{
				if (mVideoParameters.Contains("HorizontalBackPorch"))
				{
					return (int)mVideoParameters["HorizontalBackPorch"];
				}
				return 0;
			}
			set
			{
				mVideoParameters["HorizontalBackPorch"] = value;
			}
		}

		public bool HorizontalPolarity
		{
			get
			{
				return (mVideoParameters.Contains("HorizontalPolarity") && (bool)mVideoParameters["HorizontalPolarity"]);
			}
			set
			{
				mVideoParameters["HorizontalPolarity"] = value;
			}
		}

		#region Copy
		public bool Copy(IVideoParameters videoParameters)
		{
			// All twelve values are overwritten through the setters without clearing first, so
			// keys outside these twelve survive and absent source values are written as explicit
			// zeros or false; already-rounded refresh rates pass through rounding unchanged.
			this.Interlaced = videoParameters.Interlaced;
			this.PixelClock = videoParameters.PixelClock;
			this.VerticalRefreshRate = videoParameters.VerticalRefreshRate;
			this.VerticalFrontPorch = videoParameters.VerticalFrontPorch;
			this.VerticalSync = videoParameters.VerticalSync;
			this.VerticalBackPorch = videoParameters.VerticalBackPorch;
			this.VerticalPolarity = videoParameters.VerticalPolarity;
			this.HorizontalRefreshRate = videoParameters.HorizontalRefreshRate;
			this.HorizontalFrontPorch = videoParameters.HorizontalFrontPorch;
			this.HorizontalSync = videoParameters.HorizontalSync;
			this.HorizontalBackPorch = videoParameters.HorizontalBackPorch;
			this.HorizontalPolarity = videoParameters.HorizontalPolarity;
			return true;
		}

		#endregion

		#endregion
	}
}
