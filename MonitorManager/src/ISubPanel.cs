using System;

namespace MonitorManager {
	/// <summary>
	/// Id for the panel of the user interface
	/// </summary>
	[Flags]
	public enum DisplayMonitorID {
		Monitor1 = 1,
		Monitor2 = 2,
		Monitor3 = 4,
		MonitorSurround = 8
	}

	/// <summary>
	/// Order gives the values 0, 1, 2.
	/// </summary>
	public enum MonitorManagerPackage {
		Basic,
		Home,
		Professionnal
	};

	[Flags]
	public enum SignalMode {
		/// <summary>
		/// Values of 0 (PALBGH, PLLPixel) are defaults that no flag test can detect.
		/// </summary>
		Interlaced			=1,
		Overscan			=2,
		PositiveHSyncPol	=4,
		PositiveVSyncPol	=8,
		PALBGH				=0,
		NTSCM				=16,
		LineDoubling		=256,
		PixelDoubling		=512,
		PLLPixel			=0,
		PLLSystem			=1024,
		PLLVideo			=2048,
		/// <summary>
		/// PLL27Mhz is PLLSystem and PLLVideo combined, so the PLL choice is a two bit field, not
		/// independent flags.
		/// </summary>
		PLL27Mhz			=3072,
		DVI					=4096,
		NonCrtTiming		=8192,
	}

	public interface ISubPanel {
		/// <summary>Inform the container (everybody that subscribe) that the data changed</summary>
		event System.EventHandler DataChanged;

		/// <summary>Inform the referer that the user control must not go invisible</summary>
		bool PreventVisibleOff { get; }

	}
}
