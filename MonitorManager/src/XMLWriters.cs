using System;
using System.Globalization;
using System.Xml;
using System.Drawing;

using Matrox.PowerDesk.MonitorsDB;

namespace MonitorManager
{
	public abstract class XMLWriters
	{
		/// <summary>
		/// Writes one model and its modes as indented ASCII XML, overwriting the file; characters
		/// outside ASCII become character references.
		/// </summary>
		public static void ExportModelToXml( IModelInfo modelInfo, IMode[] modes, string fileName ) 
		{
			XmlTextWriter writer = new XmlTextWriter(fileName, System.Text.Encoding.ASCII);

			// formatting style
			writer.Formatting = System.Xml.Formatting.Indented;

			//Write "Model"
			writer.WriteStartElement("Model");
			{
				// write general information
				writer.WriteElementString("MonitorType", modelInfo.MonitorType.ToString() );
				// Written as enum or bool names; the settings reader here does not read these
				// model elements back.
				writer.WriteElementString("DigitalType", modelInfo.DigitalFormat.ToString() );
				writer.WriteElementString("HideUnspecifiedModes", modelInfo.HideUnspecifiedModes.ToString());

				//write all the modes
				writer.WriteStartElement("Modes");
				{
					foreach( IMode mode in modes ) {
						WriteModeToXml(writer, mode );
					}
				}
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			writer.Close();
		}

		///	Write all the element in the Mode
		private static void WriteModeToXml(XmlTextWriter writer, IMode mode) {
			NumberFormatInfo numFormatProvider = NumberFormatInfo.InvariantInfo;

            writer.WriteStartElement("Mode");
			{
				writer.WriteElementString("Width", mode.Size.Width.ToString(numFormatProvider));
				writer.WriteElementString("Height", mode.Size.Height.ToString(numFormatProvider));
				writer.WriteElementString("Hide", Convert.ToString( mode.HideMode) );
				writer.WriteElementString("UseInternal", Convert.ToString( mode.UseInternalParams ) );

				// Hidden modes and modes without parameters write only size and flags; only the
				// first parameter set is written.
				if( !mode.HideMode && mode.VideoParameters.Count > 0 ) {
					IVideoParameters parms = mode.VideoParameters.VideoParameters[0];
					writer.WriteElementString("PixelClock", parms.PixelClock.ToString(numFormatProvider));
					// Invariant culture keeps the decimal point a dot so the settings reader can
					// parse the value back.
					writer.WriteElementString("RefreshRate", parms.VerticalRefreshRate.ToString(numFormatProvider));
					writer.WriteElementString("VFPorch", parms.VerticalFrontPorch.ToString(numFormatProvider));
					writer.WriteElementString("VSync", parms.VerticalSync.ToString(numFormatProvider));
					writer.WriteElementString("VBPorch", parms.VerticalBackPorch.ToString(numFormatProvider));
					writer.WriteElementString("VPol", Convert.ToString( parms.VerticalPolarity ) );
					writer.WriteElementString("HRate", parms.HorizontalRefreshRate.ToString(numFormatProvider));
					writer.WriteElementString("HFPorch", parms.HorizontalFrontPorch.ToString(numFormatProvider));
					writer.WriteElementString("HSync", parms.HorizontalSync.ToString(numFormatProvider));
					writer.WriteElementString("HBPorch", parms.HorizontalBackPorch.ToString(numFormatProvider));
					writer.WriteElementString("HPol", Convert.ToString(parms.HorizontalPolarity));
					writer.WriteElementString("Interlaced", Convert.ToString(parms.Interlaced));
				}
			}
			writer.WriteEndElement();
		}
		
	}
}
