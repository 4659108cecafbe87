/*
 * Reads the shipped configuration file and checks its settings and its VESA mode list. The list
 * holds six sizes in ascending order; the 1024x768 timings match the ones CoherantModeTests starts
 * from, and the 800x600 mode has vertical polarity set.
 */
using System;
using System.Drawing;
using Matrox.PowerDesk.MonitorsDB;
using MonitorManager;
using Xunit;

namespace Tests
{
	public class InitialSettingsTests
	{
		[Fact]
		public void ShippedFileGivesItsSettingsAndVesaModes()
		{
			XMLInitialSettings settings = new XMLInitialSettings();
			// The shipped file names no initial database.
			// StartWithoutArgumentOpensTheInitialDatabaseOfTheConfiguration adds one only for its
			// own run and then puts the file back.
			Assert.Equal(string.Empty, settings.InitialDB);
			Assert.False(settings.SuperAdvancedUser);

			IMode[] modes = settings.ModeArray.Modes;
			Assert.Equal(new Size[] { new Size(640, 480), new Size(800, 600), new Size(1024, 768), new Size(1152, 864), new Size(1280, 1024), new Size(1600, 1200) },
				Array.ConvertAll(modes, mode => mode.Size));
			IMode xga = modes[2];
			Assert.False(xga.HideMode || xga.UseInternalParams);
			IVideoParameters timings = xga.VideoParameters.GetVideoParameters(0);
			Assert.Equal(new decimal[] { 65000, 48.4m, 24, 136, 160, 60.0m, 3, 6, 29 }, new decimal[] { timings.PixelClock,
				timings.HorizontalRefreshRate, timings.HorizontalFrontPorch, timings.HorizontalSync, timings.HorizontalBackPorch,
				timings.VerticalRefreshRate, timings.VerticalFrontPorch, timings.VerticalSync, timings.VerticalBackPorch });
			Assert.False(timings.HorizontalPolarity || timings.VerticalPolarity || timings.Interlaced);
			Assert.True(modes[1].VideoParameters.GetVideoParameters(0).VerticalPolarity);
		}
	}
}
