using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using System.Globalization;

using Matrox.PowerDesk.MonitorsDB;

namespace MonitorManager
{
	/// <summary>
	/// This class read the initial settings from a xml file.
	/// As member it has a mode array read from the file.
	/// </summary>
	public class XMLInitialSettings
	{
		string m_initialDB = "";
		bool m_superAdvancedUser = false;
		ModeArray m_modeArray;

		/// <summary>
		/// Reads the configuration file beside the executable; a missing file or bad value throws
		/// from here.
		/// </summary>
		public XMLInitialSettings()
		{
			//
			//	Create a new empty mode array
			//
			m_modeArray = new ModeArray( new System.Collections.ArrayList() );

			// Construct a file info object for the executable path
			FileInfo finfo = new FileInfo( Application.ExecutablePath );

			//Get the directory which contain the application
			string configFile = finfo.DirectoryName + "\\" + Files.ConfigurationFile;

			//create a Xml reader
			XmlTextReader xtr = new XmlTextReader(configFile);
			// No resolver, so external entities and DTDs named in the configuration file are not
			// fetched.
			xtr.XmlResolver = null;
			xtr.MoveToContent();

			// Reading stops at the first end tag outside a section, which closes the root, so
			// content after it is ignored.
			while ( xtr.Read() ) {
				switch ( xtr.NodeType ) {
					case XmlNodeType.Element:
						switch( xtr.Name ) {
							case XML.Section.Settings:
								ConsumeSettingsElement(xtr);
								break;
							case XML.Section.Modes:
								ConsumeModesElement(xtr);
								break;
							default:
								// unknown section
								break;
						}
						break;
					case XmlNodeType.EndElement:
						xtr.Close();
						return;
				}
			}
		}

		/// getter property
		/// <summary>Get the initial database to launch</summary>
		public string InitialDB {
			get { return m_initialDB; }
		}

		/// getter property
		/// <summary>Get the value for super advanced user</summary>
		public bool SuperAdvancedUser {
			get { return m_superAdvancedUser; }
		}

		/// getter property
		/// <summary>Get the array of modes read from file</summary>
		public IModeArray ModeArray{
			get { return m_modeArray; }
		}
		
		///	Read all the element in the Settings section
		private void ConsumeSettingsElement(XmlTextReader reader) {
			while ( reader.Read() ) {
				switch ( reader.NodeType ) {
					case XmlNodeType.Element:
						switch (reader.Name ) {
							case XML.Elements.Settings.InitialDatabase:
								// Moves to the text node; an empty element would leave the value
								// on the next node instead.
								reader.Read();
								m_initialDB = reader.Value;
								reader.Read();
								break;
							case XML.Elements.Settings.SuperAdvancedUser:
								reader.Read();
								// Accepts only "True" or "False" in any case; other text throws
								// FormatException and aborts construction.
								m_superAdvancedUser = Convert.ToBoolean(reader.Value);
								reader.Read();
								break;
						}
						break;
					case XmlNodeType.EndElement:
						// Returns at the first end tag, which closes the Settings section since
						// child end tags are skipped above.
						return;
				}
			}
		}

		///	Read all the element in the modes section
		///	That should only contain mode
		private void ConsumeModesElement(XmlTextReader reader) {
			while ( reader.Read() ) {
				switch ( reader.NodeType ) {
					case XmlNodeType.Element:
						// we only want "Mode" elements
						if( reader.Name == XML.Elements.Modes.Mode ) {
							ConsumeModeElement(reader);
						}
						break;
					case XmlNodeType.EndElement:
						return;
				}
			}
		}

		///	Read all the element in the Mode
		private void ConsumeModeElement(XmlTextReader reader) {
			int width = 0, height = 0;
			// Each Mode element gets a new mode in the array and one video parameter set, even
			// when the element has no children.
			IMode mode = m_modeArray.CreateNewMode();
			IVideoParameters parms = mode.VideoParameters.CreateNewVideoParameters();
			NumberFormatInfo numFormatProvider = NumberFormatInfo.InvariantInfo;

			while ( reader.Read() ) {
				switch ( reader.NodeType ) {
					case XmlNodeType.Element:
						// The name is saved first because the next Read moves to the text node,
						// whose value is the element content.
						string element = reader.Name;
						reader.Read();
						switch( element) {
							case XML.Elements.Modes.Width:
								width = Convert.ToInt32( reader.Value );
								// Width and height may come in either order, so the size is
								// rebuilt from both current values each time; a missing one stays
								// 0.
								mode.Size = new Size( width, height );
								break;
							case XML.Elements.Modes.Height:
								height = Convert.ToInt32( reader.Value );
								mode.Size = new Size( width, height );
								break;
							case XML.Elements.Modes.HideMode:
								mode.HideMode = Convert.ToBoolean( reader.Value );
								break;
							case XML.Elements.Modes.UseInternal:
								mode.UseInternalParams = Convert.ToBoolean( reader.Value );
								break;
							case XML.Elements.Modes.PixelClock:
								parms.PixelClock = Convert.ToInt32( reader.Value );
								break;
							case XML.Elements.Modes.RefreshRate:
								// Parsed with the invariant culture so "59.94" reads the same on
								// any locale, then widened from float to decimal.
								parms.VerticalRefreshRate = (decimal)float.Parse( reader.Value, numFormatProvider );
								break;
							case XML.Elements.Modes.VerticalFrontPorch:
								parms.VerticalFrontPorch = Convert.ToInt32( reader.Value );
								break;
							case XML.Elements.Modes.VerticalSync:
                                parms.VerticalSync = Convert.ToInt32( reader.Value );
								break;
							case XML.Elements.Modes.VerticalBackPorch:
								parms.VerticalBackPorch = Convert.ToInt32( reader.Value );
								break;
							case XML.Elements.Modes.VerticalPolarity:
								parms.VerticalPolarity = Convert.ToBoolean( reader.Value );
								break;
							case XML.Elements.Modes.HorizontalRate:
								parms.HorizontalRefreshRate = (decimal)float.Parse(reader.Value, numFormatProvider);
								break;
							case XML.Elements.Modes.HorizontalFrontPorch:
								parms.HorizontalFrontPorch = Convert.ToInt32( reader.Value );
								break;
							case XML.Elements.Modes.HorizontalSync:
								parms.HorizontalSync = Convert.ToInt32( reader.Value );
								break;
							case XML.Elements.Modes.HorizontalBackPorch:
								parms.HorizontalBackPorch = Convert.ToInt32( reader.Value );
								break;
							case XML.Elements.Modes.HorizontalPolarity:
								parms.HorizontalPolarity = Convert.ToBoolean( reader.Value );
								break;
							case XML.Elements.Modes.Interlaced:
								parms.Interlaced = Convert.ToBoolean( reader.Value );
								break;
						}
						// Skips past the end tag of the child element so it is not taken as the
						// end of the Mode element.
						reader.Read();
						break;
					case XmlNodeType.EndElement:
						return;
				}
			}
		}
	}
}
