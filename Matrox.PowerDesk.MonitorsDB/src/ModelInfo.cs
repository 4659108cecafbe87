/*
 * Exposes one monitor model's settings over a Hashtable owned by the model collection, with a
 * default for each absent key: Automatic for the enums, false for the flags, a 4:3 aspect ratio,
 * zero sizes and rates, and no EDID. The limits, modes and variables containers are created empty
 * and stored on first read. They are then handed out as wrappers over the stored lists, so edits
 * through them persist. Copy rebuilds this model from another one, scalars first and then each
 * container.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Matrox.PowerDesk.MonitorsDB
{
	[Serializable]
	internal class ModelInfo : IModelInfo
	{
		private Hashtable	mModelInfo;

		public ModelInfo(Hashtable modelInfos)
		{
			mModelInfo = modelInfos;
		}

		#region IModelInfo

		public MonitorType MonitorType
		{
			get
			{
				if (mModelInfo.Contains("MonitorType"))
					return (MonitorType)mModelInfo["MonitorType"];
				return MonitorType.Automatic;
			}
			set
			{
				// The value is kept as an int, which the getter unboxes back to MonitorType.
				mModelInfo["MonitorType"] = (int)value;
			}
		}

		public DigitalFormat DigitalFormat
		{
			get
			{
				if (mModelInfo.Contains("DigitalFormat"))
					return (DigitalFormat)mModelInfo["DigitalFormat"];
				return DigitalFormat.Automatic;
			}
			set
			{
				mModelInfo["DigitalFormat"] = (int)value;
			}
		}

		public bool HideUnspecifiedModes
		{
			get
			{
				return mModelInfo.Contains("HideUnspecifiedModes") && (bool)mModelInfo["HideUnspecifiedModes"];
			}

			set
			{
				mModelInfo["HideUnspecifiedModes"] = value;
			}
		}

		public bool GreyScaleMonitor
		{
			get
			{
				return mModelInfo.Contains("GreyScaleMonitor") && (bool)mModelInfo["GreyScaleMonitor"];
			}
			set
			{
				mModelInfo["GreyScaleMonitor"] = value;
			}
		}

		public bool DigitalInput
		{
			get
			{
				return mModelInfo.Contains("DigitalInput") && (bool)mModelInfo["DigitalInput"];
			}
			set
			{
				mModelInfo["DigitalInput"] = value;
			}
		}

		public Point NativeAspectRatio
		{
			get
			{
				if (mModelInfo.Contains("NativeAspectRatio"))
					return (Point)mModelInfo["NativeAspectRatio"];
				// A model with no stored ratio reports 4:3, held as X 4 and Y 3.
				return new Point(4, 3);
			}
			set
			{
				mModelInfo["NativeAspectRatio"] = value;
			}
		}

		public Size PhysicalSize
		{
			get
			{
				if (mModelInfo.Contains("PhysicalSize"))
					return (Size)mModelInfo["PhysicalSize"];
				return new Size(0, 0);
			}
			set
			{
				mModelInfo["PhysicalSize"] = value;
			}
		}

		public Size PreferedSize
		{
			get
			{
				if (mModelInfo.Contains("PreferedSize"))
					return (Size)mModelInfo["PreferedSize"];
				return new Size(0, 0);
			}
			set
			{
				mModelInfo["PreferedSize"] = value;
			}
		}

		public int PreferedRefreshRate
		{
			get
			{
				if (mModelInfo.Contains("PreferedRefreshRate"))
					return (int)mModelInfo["PreferedRefreshRate"];
				return 0;
			}
			set
			{
				mModelInfo["PreferedRefreshRate"] = value;
			}
		}

		public byte[] EDID
		{
			get
			{
				if (mModelInfo.Contains("EDID"))
					return (byte[])mModelInfo["EDID"];
				// Null means no EDID is stored; a stored null also reads back as null.
				return null;
			}
			set
			{
				// The array reference is kept, not copied, so later changes to the caller's array
				// show up here.
				mModelInfo["EDID"] = value;
			}
		}

		public bool ForceEDIDReport
		{
			get
			{
				return mModelInfo.Contains("ForceEDIDReport") && (bool)mModelInfo["ForceEDIDReport"];
			}
			set
			{
				mModelInfo["ForceEDIDReport"] = value;
			}
		}

		public int MaximumPixelClock
		{
			get
			{
				if (mModelInfo.Contains("MaximumPixelClock"))
					return (int)mModelInfo["MaximumPixelClock"];
				return 0;
			}
			set
			{
				mModelInfo["MaximumPixelClock"] = value;
			}
		}


		public ILimitsArray LimitsArray
		{
			get
			{
				// Reading this property on a model without limits adds an empty list to the table,
				// so a read alone changes the stored model.
				if (mModelInfo.Contains("Limits"))
					return new LimitsArray((ArrayList)mModelInfo["Limits"]);
				else
				{
					ArrayList limitsArray = new ArrayList();
					mModelInfo["Limits"] = limitsArray;
					return new LimitsArray(limitsArray);
				}
			}
		}

		public IModeArray ModesArray
		{
			get
			{
				// This follows the same create-on-first-read rule; the returned ModeArray sorts
				// this stored list whenever modes are read or deleted by index.
				if (mModelInfo.Contains("Modes"))
					return new ModeArray((ArrayList)mModelInfo["Modes"]);
				else 
				{
					ArrayList modesArray = new ArrayList();
					mModelInfo["Modes"] = modesArray;
					return new ModeArray(modesArray);
				}
			}
		}

		public IVariables Variables
		{
			get
			{
				if (mModelInfo.Contains("Variables"))
					return new Variables((Hashtable)mModelInfo["Variables"]);
				else 
				{
					Hashtable variablesContainer = new Hashtable();
					mModelInfo["Variables"] = variablesContainer;
					return new Variables(variablesContainer);
				}
			}
		}

		#region Copy

		public bool Copy(IModelInfo modelInfo)
		{
			// Clearing first drops every key, and each scalar is then written out, so defaults
			// become explicit; for example, a source with no aspect ratio leaves 4:3 stored here.
			mModelInfo.Clear();
			this.MonitorType = modelInfo.MonitorType;
			GreyScaleMonitor = modelInfo.GreyScaleMonitor;
			DigitalInput = modelInfo.DigitalInput;
			NativeAspectRatio = modelInfo.NativeAspectRatio;
			PhysicalSize = modelInfo.PhysicalSize;
			PreferedSize = modelInfo.PreferedSize;
			PreferedRefreshRate = modelInfo.PreferedRefreshRate;
			// When the source is a ModelInfo, both models end up holding the same byte array.
			EDID = modelInfo.EDID;
			ForceEDIDReport = modelInfo.ForceEDIDReport;
			MaximumPixelClock = modelInfo.MaximumPixelClock;
			HideUnspecifiedModes= modelInfo.HideUnspecifiedModes;
			this.DigitalFormat = modelInfo.DigitalFormat;

			// After the Clear, each container getter creates a fresh empty list, which that
			// container's Copy then fills; the first false result stops the copy, and the later
			// containers are left uncopied.
			if (!this.LimitsArray.Copy(modelInfo.LimitsArray))
				return false;
			if (!ModesArray.Copy(modelInfo.ModesArray))
				return false;
			if (!this.Variables.Copy(modelInfo.Variables))
				return false;

			return true;
		}

		#endregion

		#endregion

	}
}
