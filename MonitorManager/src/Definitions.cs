/*
 * Names the configuration file and the XML section and element names that XMLInitialSettings reads
 * and XMLWriters writes, plus two enums. The string values, not the constant names, are what
 * appear in the files, so changing a value breaks reading of files written with the old name.
 */
using System;

namespace MonitorManager{
    /// <summary>
    /// Each member is a distinct bit, so members can be combined; UseCustomSource with
    /// GraphicParmsValid gives 0x06.
    /// </summary>
    [Flags]
	public enum ProfileControl {
		RemoveMode = 0x01,
		UseCustomSource = 0x02,		// Use directly current source or settings are temporary?
		GraphicParmsValid = 0x04,	// It indicate that graphic supported parms are valid
		TVAdjustValid = 0x08		// It indicate that TV safe Area parms are valid
	}

    public struct Files {
        public const string ConfigurationFile = @"MonitorManager.xml";
    }

    public struct XML {
		public struct Section {	
			public const string Settings = "Settings";
			public const string Modes = "Modes";
			public const string Model = "Model";
		}

		public struct Elements {
			public struct Settings {
				public const string InitialDatabase = "InitialDatabase";
				public const string SuperAdvancedUser = "SuperAdvancedUser";
			}
			public struct Modes {
				public const string Mode = "Mode";

				public const string Width = "Width";
				public const string Height = "Height";
				public const string HideMode = "Hide";
				public const string UseInternal = "UseInternal";
				public const string PixelClock = "PixelClock";
				public const string RefreshRate = "RefreshRate";
				public const string VerticalFrontPorch = "VFPorch";
				public const string VerticalSync = "VSync";
				public const string VerticalBackPorch = "VBPorch";
				public const string VerticalPolarity = "VPol";
				public const string HorizontalRate = "HRate";
				public const string HorizontalFrontPorch = "HFPorch";
				public const string HorizontalSync = "HSync";
				public const string HorizontalBackPorch = "HBPorch";
				public const string HorizontalPolarity = "HPol";
				public const string Interlaced = "Interlaced";
			}
			public struct Model {
				public const string MonitorType = "MonitorType";
				/// <summary>
				/// The constant is called DigitalFormat, but the element it names in the file is
				/// "DigitalType".
				/// </summary>
				public const string DigitalFormat = "DigitalType";
				public const string HideUnspecifiedModes = "HideUnspecifiedModes";
			}
		}
	}

    /// <summary>
    /// Only the first value is given, so the members run 0 to 3 in declaration order, and
    /// reordering them changes their numbers.
    /// </summary>
    internal enum PanelType {
		ManufacturersCategory = 0,
		Manufacturer,
		Model,
		Mode
	}
}
