/*
 * Writes one monitor model and its modes to an indented XML file, with a root Model element that
 * holds the model fields and a Modes element of Mode children. The Mode children use the same
 * element names and number formats that XMLInitialSettings parses.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Drawing;

using Matrox.PowerDesk.MonitorsDB;

namespace MonitorManager
{
	public abstract class XMLWriters
	{
		public static void ExportModelToXml( IModelInfo modelInfo, IMode[] modes, string fileName ) 
		{
			// The writer creates or overwrites the file named by fileName and writes it with ASCII
			// encoding.
			XmlTextWriter writer = new XmlTextWriter(fileName, System.Text.Encoding.ASCII);

			// formatting style
			writer.Formatting = System.Xml.Formatting.Indented;

			//Write "Model"
			writer.WriteStartElement(XML.Section.Model);
			{
				// write general information
				writer.WriteElementString(XML.Elements.Model.MonitorType, modelInfo.MonitorType.ToString() );
				writer.WriteElementString(XML.Elements.Model.DigitalFormat, modelInfo.DigitalFormat.ToString() );
				// Boolean ToString gives "True" or "False", which Convert.ToBoolean accepts when
				// the file is read back.
				writer.WriteElementString(XML.Elements.Model.HideUnspecifiedModes, modelInfo.HideUnspecifiedModes.ToString());

				//write all the modes
				writer.WriteStartElement(XML.Section.Modes);
				{
					// Modes are written in array order, and an empty array leaves an empty Modes
					// element.
					foreach( IMode mode in modes ) {
						WriteModeToXml(writer, mode );
					}
				}
				// WriteEndElement closes the innermost open element, so this call ends Modes and
				// the next one ends Model.
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			writer.Close();
		}

		///	Write all the element in the Mode
		private static void WriteModeToXml(XmlTextWriter writer, IMode mode) {
			// Invariant formatting keeps '.' as the decimal separator in any user culture, which
			// matches the InvariantInfo parse of the rates in XMLInitialSettings.
			NumberFormatInfo numFormatProvider = NumberFormatInfo.InvariantInfo;

            writer.WriteStartElement(XML.Elements.Modes.Mode);
			{
				writer.WriteElementString(XML.Elements.Modes.Width, mode.Size.Width.ToString(numFormatProvider));
				writer.WriteElementString(XML.Elements.Modes.Height, mode.Size.Height.ToString(numFormatProvider));
				writer.WriteElementString(XML.Elements.Modes.HideMode, Convert.ToString( mode.HideMode) );
				writer.WriteElementString(XML.Elements.Modes.UseInternal, Convert.ToString( mode.UseInternalParams ) );

				// Hidden modes and modes without video parameters get only the four elements
				// above. Otherwise only the first parameter set is written, so a mode with three
				// sets keeps just the first one in the file.
				if( !mode.HideMode && mode.VideoParameters.Count > 0 ) {
					IVideoParameters parms = mode.VideoParameters.VideoParameters[0];
					writer.WriteElementString(XML.Elements.Modes.PixelClock, parms.PixelClock.ToString(numFormatProvider));
					writer.WriteElementString(XML.Elements.Modes.RefreshRate, parms.VerticalRefreshRate.ToString(numFormatProvider));
					writer.WriteElementString(XML.Elements.Modes.VerticalFrontPorch, parms.VerticalFrontPorch.ToString(numFormatProvider));
					writer.WriteElementString(XML.Elements.Modes.VerticalSync, parms.VerticalSync.ToString(numFormatProvider));
					writer.WriteElementString(XML.Elements.Modes.VerticalBackPorch, parms.VerticalBackPorch.ToString(numFormatProvider));
					writer.WriteElementString(XML.Elements.Modes.VerticalPolarity, Convert.ToString( parms.VerticalPolarity ) );
					writer.WriteElementString(XML.Elements.Modes.HorizontalRate, parms.HorizontalRefreshRate.ToString(numFormatProvider));
					writer.WriteElementString(XML.Elements.Modes.HorizontalFrontPorch, parms.HorizontalFrontPorch.ToString(numFormatProvider));
					writer.WriteElementString(XML.Elements.Modes.HorizontalSync, parms.HorizontalSync.ToString(numFormatProvider));
					writer.WriteElementString(XML.Elements.Modes.HorizontalBackPorch, parms.HorizontalBackPorch.ToString(numFormatProvider));
					writer.WriteElementString(XML.Elements.Modes.HorizontalPolarity, Convert.ToString(parms.HorizontalPolarity));
					writer.WriteElementString(XML.Elements.Modes.Interlaced, Convert.ToString(parms.Interlaced));
				}
			}
			writer.WriteEndElement();
		}
		
	}
}
