/*
 * Writes a monitor model's display modes into an adapter's binary registry values, with one set of
 * keys for each video output. The public ApplyMonitor first blanks, through DisableAllMode, every
 * resolution already listed in Mga.SingleResolutions for each chosen output. It then writes the
 * model's own modes with the private ApplyMonitor, and last merges the model's resolutions into
 * that list. Each mode entry is a RegCustomVidParm laid out byte for byte in a buffer and stored
 * under one key per colour depth of 8, 16 and 32. The order matters: later writes to the same key
 * replace the blanket ones.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Runtime.InteropServices;
using Matrox.PowerDesk.Escapes;
using Matrox.PowerDesk.MonitorsDB;

namespace MonitorManager
{
	/// <summary>
	/// Byte image of one custom mode entry, filled through a pointer cast over a byte buffer. The
	/// field order fixes the layout: seven ints and eight shorts, 44 bytes with no padding, because
	/// each field already sits on its own alignment.
	/// </summary>
	public struct RegCustomVidParm
	{
		public int ProfileControl;
		public short VerticalRefreshRate;
		public short HorizontalRefreshRate;
		public int PixelClock;
		public short HorizontalFrontPorch;
		public short HorizontalSync;
		public short HorizontalBackPorch;
		public short VerticalFrontPorch;
		public short VerticalSync;
		public short VerticalBackPorch;
		public int SignalMode;
		public int TVAdjust1;
		public int TVAdjust2;
		public int TVAdjust3;
		public int TVAdjust4;

		public RegCustomVidParm(
			int profileControl, 
			short verticalRefreshRate, 
			short horizontalRefreshRate, 
			int pixelClock, 
			short horizontalFrontPorch, 
			short horizontalSync, 
			short horizontalBackPorch, 
			short verticalFrontPorch, 
			short verticalSync, 
			short verticalBackPorch,
			int signalMode,
			int tVAdjust1,
			int tVAdjust2,
			int tVAdjust3,
			int tVAdjust4)
		{
			this.ProfileControl = profileControl;
			this.VerticalRefreshRate = verticalRefreshRate;
			this.HorizontalRefreshRate = horizontalRefreshRate;
			this.PixelClock = pixelClock;
			this.HorizontalFrontPorch = horizontalFrontPorch;
			this.HorizontalSync = horizontalSync;
			this.HorizontalBackPorch = horizontalBackPorch;
			this.VerticalFrontPorch = verticalFrontPorch;
			this.VerticalSync = verticalSync;
			this.VerticalBackPorch = verticalBackPorch;
			this.SignalMode = signalMode;
			this.TVAdjust1 = tVAdjust1;
			this.TVAdjust2 = tVAdjust2;
			this.TVAdjust3 = tVAdjust3;
			this.TVAdjust4 = tVAdjust4;
		}
	}

	public abstract class RegistryMonitor
	{
		#region Static methods
		public static void ApplyMonitor(DisplayMonitorID monitorID,string adapterName, IModelInfo modelInfo)
		{

			// When the model hides unspecified modes, the blanked resolutions are marked
			// RemoveMode instead of getting ProfileControl 0, which is the value the mode writer
			// uses for internal parameters.
			bool useInternalModes = true;
			if (modelInfo.HideUnspecifiedModes)
				useInternalModes = false;
			// Monitor 1 in single mode
			if ((monitorID & DisplayMonitorID.Monitor1) != 0)
			{
				// Delete all matrox modes keys
				DisableAllMode("Out0",adapterName, useInternalModes);
				// This runs after the blanking, so the model's own entries replace the blank ones
				// at the same keys.
				ApplyMonitor("Out0",adapterName,modelInfo);
			}

			// Monitor 2 in single mode
			if ((monitorID & DisplayMonitorID.Monitor2) != 0)
			{
				// Delete all matrox modes keys
				DisableAllMode("Out1",adapterName, useInternalModes);
				ApplyMonitor("Out1",adapterName,modelInfo);
			}

			// if need to define monitor 2 displays
			if ((monitorID & (DisplayMonitorID.Monitor1 | DisplayMonitorID.Monitor2)) != 0)
			{
				// The dual-output keys are rewritten when either Monitor1 or Monitor2 is selected,
				// using the same model.
				DisableAllMode("MultiOut01", adapterName, useInternalModes);
				ApplyMonitor("MultiOut01", adapterName, modelInfo);
			}

			// Monitor3 drives two outputs, Out2 and Out3, and both get the same model; both are
			// blanked before either is applied.
			if ((monitorID & DisplayMonitorID.Monitor3 ) != 0)
			{
				// Delete all matrox modes key
				DisableAllMode("Out2", adapterName, useInternalModes);
				DisableAllMode("Out3", adapterName, useInternalModes);
				ApplyMonitor("Out2", adapterName, modelInfo);
                ApplyMonitor("Out3", adapterName, modelInfo);
			}

			// MonitorSurround covers three multi-output key sets at once.
			if ((monitorID & DisplayMonitorID.MonitorSurround) != 0) 
			{
				DisableAllMode("MultiOut012", adapterName, useInternalModes);
				DisableAllMode("MultiOut013", adapterName, useInternalModes);
				DisableAllMode("MultiOut03", adapterName, useInternalModes);
				ApplyMonitor("MultiOut012", adapterName, modelInfo);
				ApplyMonitor("MultiOut013", adapterName, modelInfo);
				ApplyMonitor("MultiOut03", adapterName, modelInfo);
			}
			
			// if need to propose unspecified modes
			// add resolution field in registry
			IModeArray modes = modelInfo.ModesArray;
			// This runs last and reads the list again. DisableAllMode read it before these
			// resolutions were merged in, so a resolution that is new to the list gets only the
			// entries the model itself wrote.
			AddUnsupportedResolution(adapterName, modes);
		}

        /// <summary>
        /// Writes one entry for every listed resolution of at least 640x400, at depths 8, 16 and
        /// 32. Each entry is a zeroed RegCustomVidParm whose ProfileControl is either 0 or
        /// RemoveMode.
        /// </summary>
        public static unsafe void DisableAllMode(string outputName, string adapterName, bool useInternalModes)
		{
			
			// Write registry access
			WriteAdapterRegBinary writeRegAccess = new WriteAdapterRegBinary(adapterName);
			
			// Get modes supported
			ReadAdapterRegBinary readRegAccess = new ReadAdapterRegBinary(adapterName);
			// The value holds pairs of bytes, each a little-endian 16-bit number, alternating
			// width and then height.
			Array dataArray = readRegAccess.Read(String.Empty, "Mga.SingleResolutions");

			ArrayList modes = new ArrayList();

			for (int i = 0; i<dataArray.Length; i+=2)
			{
				// Example: bytes 00,04 give 0 + (4 << 8) = 1024 and bytes 00,03 give 768, so modes
				// receives 1024, then 768.
				modes.Add(Convert.ToInt32(dataArray.GetValue(i)) + (Convert.ToInt32(dataArray.GetValue(i+1)) << 8));
			}

			// One zeroed buffer is shared by every key written below; only ProfileControl is set,
			// and all timing fields stay zero.
			byte[] dataByteArray  = new byte[Marshal.SizeOf(typeof(RegCustomVidParm))];
			fixed (byte* newPtr = &dataByteArray[0])
			{
				// Create Datas
				RegCustomVidParm* data = (RegCustomVidParm*)newPtr;
				if (useInternalModes)
				{
					data->ProfileControl = 0;					
				}
				else
				{
					data->ProfileControl = (int)ProfileControl.RemoveMode;
				}
			}

			for (int i = 0; i < modes.Count ; i+=2)
			{
				// Resolutions below 640x400 get no entry, the same threshold the Setup.ini writer
				// uses.
				if (((int)modes[i] >= 640) && ((int)modes[i+1] >= 400))
				{
					// Depth steps through 8, 16, 24 and 32 with 24 skipped, giving three keys per
					// resolution.
					for (int depth = 8; depth <= 32; depth+=8)
					{
						if (depth != 24)
						{
							// The #### format writes the number without padding, e.g.
							// Monitor.Out0.MTXMON.Custom.1024.768.32.
							string key = String.Format(@"Monitor.{0}.MTXMON.Custom.{1:####}.{2:####}.{3:####}",
								outputName, modes[i], modes[i+1], depth);
							writeRegAccess.Write(String.Empty, key, dataByteArray, Marshal.SizeOf(typeof(RegCustomVidParm)));
						}
					}
				}
			}
		}

		/// <summary>
		/// Turns on profile use for one output and records the model's monitor type and digital
		/// format. It then writes one entry per model mode at depths 8, 16 and 32, replacing
		/// whatever DisableAllMode left at the same key.
		/// </summary>
		private static unsafe void ApplyMonitor(string outputName, string adapterName, IModelInfo modelInfo)
		{
			// Write registry access
			WriteAdapterRegBinary writeRegAccess = new WriteAdapterRegBinary(adapterName);

			// Enable monitor Profile parameters
			byte[] dataArray = new byte[]{1,0,0,0};
			// The bytes {1,0,0,0} are the little-endian 32-bit value 1, written as the on switch
			// for both keys.
			writeRegAccess.Write(String.Empty, "Monitor." + outputName + ".UseMatroxMonitor", dataArray, 4);
			writeRegAccess.Write(String.Empty, "Monitor." + outputName + ".MTXMON.EnableMonitorProfile", dataArray, 4);

			// ForceMonitorType
			dataArray[0] = (byte) modelInfo.MonitorType;
			// Only byte 0 changes and bytes 1 to 3 stay zero, so the byte cast keeps the low 8
			// bits of MonitorType, stored as a 32-bit number.
			writeRegAccess.Write(String.Empty, "Monitor." + outputName + ".MTXMON.ForceMonitorType", dataArray, 4);

			// SignalType
			dataArray[0] = (byte)modelInfo.DigitalFormat;
			// The same buffer is reused: the MonitorType byte is overwritten and the rest is still
			// zero.
			writeRegAccess.Write(String.Empty, "Monitor." + outputName + ".MTXMON.ForceDVIOutputFormat", dataArray, 4);



			// get modes array
			IModeArray modeArray = modelInfo.ModesArray;
			// Browse Modes
			foreach (IMode mode in modeArray.Modes)
			{
				// A fresh zeroed buffer is made for each mode, so fields a branch does not set
				// stay zero; a hidden mode, for instance, carries only ProfileControl.
				dataArray  = new Byte[Marshal.SizeOf(typeof(RegCustomVidParm))];
				fixed (byte* newPtr = &dataArray[0])
				{
					// Create Datas
					RegCustomVidParm* data = (RegCustomVidParm*)newPtr;
					// HideMode wins over UseInternalParams, and only the last branch fills the timing
					// from the first parameter set. Convert.ToInt16 throws if a value is
					// above 32767.
					if (mode.HideMode)
					{
						data->ProfileControl = (int)ProfileControl.RemoveMode;
					}
					else if (mode.UseInternalParams)
					{
						data->ProfileControl = 0;
					}
					else
					{
						data->ProfileControl = (int)(ProfileControl.UseCustomSource | ProfileControl.GraphicParmsValid);
						IVideoParameters videoParam = mode.VideoParameters.VideoParameters[0];
						data->VerticalRefreshRate = Convert.ToInt16(videoParam.VerticalRefreshRate);
						data->HorizontalRefreshRate = Convert.ToInt16(videoParam.HorizontalRefreshRate);
						data->PixelClock = videoParam.PixelClock;
						data->HorizontalFrontPorch = Convert.ToInt16(videoParam.HorizontalFrontPorch);
						data->HorizontalSync = Convert.ToInt16(videoParam.HorizontalSync);
						data->HorizontalBackPorch = Convert.ToInt16(videoParam.HorizontalBackPorch);
						data->VerticalFrontPorch = Convert.ToInt16(videoParam.VerticalFrontPorch);
						data->VerticalSync = Convert.ToInt16(videoParam.VerticalSync);
						data->VerticalBackPorch = Convert.ToInt16(videoParam.VerticalBackPorch);
						data->SignalMode = 0;
						if (videoParam.Interlaced)
							data->SignalMode = data->SignalMode | (int)SignalMode.Interlaced;
						if (videoParam.HorizontalPolarity)
							data->SignalMode = data->SignalMode | (int)SignalMode.PositiveHSyncPol;
						if (videoParam.VerticalPolarity)
							data->SignalMode = data->SignalMode | (int)SignalMode.PositiveVSyncPol;
					}
				}

				// Unlike DisableAllMode, this loop has no size filter, so a model mode under
				// 640x400 still gets its three keys.
				for (int depth = 8; depth <= 32; depth+=8)
				{
					if (depth != 24)
					{
						string key = String.Format(@"Monitor.{0}.MTXMON.Custom.{1:####}.{2:####}.{3:####}",
							outputName, mode.Size.Width, mode.Size.Height, depth);
						writeRegAccess.Write(String.Empty, key, dataArray, Marshal.SizeOf(typeof(RegCustomVidParm)));
					}
				}
			}
		}

		/// <summary>
		/// Merges the model's resolutions into Mga.SingleResolutions and writes the list back
		/// sorted, in the same four-byte layout it reads.
		/// </summary>
		private static void AddUnsupportedResolution(string adapterName, IModeArray modeArray)
		{
			// Read registry access
			ReadAdapterRegBinary readRegAccess = new ReadAdapterRegBinary(adapterName);
			Array dataArray = readRegAccess.Read(String.Empty, "Mga.SingleResolutions");
			ArrayList supportedRes = new ArrayList();
			for (int i = 0; i<dataArray.Length; i+=4)
			{
				// Each four bytes are width low, width high, height low and height high, packed as
				// width << 16 plus height. Bytes 00,04,00,03 give (4 << 24) + (3 << 8), which is
				// 1024 << 16 plus 768.
				supportedRes.Add((Convert.ToInt32(dataArray.GetValue(i)) << 16) + (Convert.ToInt32(dataArray.GetValue(i+1)) << 24) + Convert.ToInt32(dataArray.GetValue(i+2)) + (Convert.ToInt32(dataArray.GetValue(i+3)) << 8));
			}

			// add unsupported mode
			foreach(IMode mode in modeArray.Modes)
			{
				// calculate the mode value
				int modeValue = (mode.Size.Width << 16) + (mode.Size.Height);
				// Contains compares the boxed ints by value, so a resolution already in the list
				// is not added a second time.
				if (!supportedRes.Contains(modeValue))
				{
					supportedRes.Add(modeValue);
				}
			}
			// Put modes in order
			supportedRes.Sort();

			byte [] supportedResLine = new Byte[supportedRes.Count * 4];
			for (int i = 0;i<supportedRes.Count;i++)
			{
				// On little-endian hardware BitConverter gives the low byte first, so value[2] and
				// value[3] are the width bytes and value[0] and value[1] the height bytes, which
				// restores the layout that was read.
				byte[] value = BitConverter.GetBytes((int)supportedRes[i]);
				supportedResLine[i*4] = value[2];
				supportedResLine[i*4+1] = value[3];
				supportedResLine[i*4+2] = value[0];
				supportedResLine[i*4+3] = value[1];
			}
 
			WriteAdapterRegBinary writeRegAccess = new WriteAdapterRegBinary(adapterName);
			// Replaces the whole value, four bytes per resolution.
			writeRegAccess.Write(String.Empty, "Mga.SingleResolutions", supportedResLine,supportedRes.Count * 4);
		}
		#endregion
	}
}
