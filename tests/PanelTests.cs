/*
 * Tests the mode-editing panel hosted in a shown form. The constructor adds an 800x600 mode and
 * the VESA 1024x768 mode, loads the latter into the panel and counts DataChanged events. Shown
 * reads the panel's eleven numeric boxes and Stored reads the mode's first video parameters. Both
 * are formatted by Join, so either can be compared with one expected string.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using Matrox.Controls;
using Matrox.PowerDesk.MonitorsDB;
using MonitorManager;
using MonitorManager.Panels;
using Xunit;

namespace Tests
{
	public class PanelTests : IDisposable
	{
		/// <summary>
		/// The expected text of Shown and Stored for the 1024x768 mode, written as Join prints it:
		/// 60.0 becomes "60".
		/// </summary>
		private const string Vesa = "1024 768 65000 48.4 24 136 160 60 3 6 29";
		private Form mForm = new Form();
		private ModeArray mModes = new ModeArray(new ArrayList());
		private IMode mMode;
		private PanelMode mPanel;
		/// <summary>
		/// The number of DataChanged events raised; loading, restoring and a refused apply are each
		/// expected to leave it at zero.
		/// </summary>
		private int mChanges;

		/// <summary>
		/// The mode panel as the main window builds it, shown, with VESA 1024x768@60 loaded and an
		/// 800x600 mode beside it. Timings: size, clock, H then V refresh, porch, sync, porch.
		/// </summary>
		public PanelTests()
		{
			Add(800, 600, 40000, 37.9m, 40, 128, 88, 60.3m, 1, 4, 23);
			mMode = Add(1024, 768, 65000, 48.4m, 24, 136, 160, 60.0m, 3, 6, 29);
			mPanel = new PanelMode(new ActionList.Actions.ActionList(), new ActionList.Actions.Action());
			Host(mPanel);
			mPanel.DataChanged += delegate { mChanges++; };
			mPanel.SetMode(mModes, 1); // sorted by size
		}

		public void Dispose() => mForm.Dispose();

		private IMode Add(int width, int height, int clock, decimal hr, int hfp, int hs, int hbp, decimal vr, int vfp, int vs, int vbp)
		{
			IMode mode = mModes.CreateNewMode();
			mode.Size = new Size(width, height);
			IVideoParameters v = mode.VideoParameters.CreateNewVideoParameters();
			v.PixelClock = clock;
			v.HorizontalRefreshRate = hr; v.HorizontalFrontPorch = hfp; v.HorizontalSync = hs; v.HorizontalBackPorch = hbp;
			v.VerticalRefreshRate = vr; v.VerticalFrontPorch = vfp; v.VerticalSync = vs; v.VerticalBackPorch = vbp;
			return mode;
		}

		private void Host(Control panel)
		{
			mForm.Size = new Size(640, 600);
			panel.Dock = DockStyle.Fill;
			mForm.Controls.Add(panel);
			// Showing the form creates the window handles of the form and the panel.
			mForm.Show();
		}

		private static string Join(params decimal[] values)
		{
			// The format "0.#" keeps at most one decimal and drops trailing zeros, so 48.4m prints
			// "48.4" and 60.0m prints "60".
			return string.Join(" ", Array.ConvertAll(values, v => v.ToString("0.#", CultureInfo.InvariantCulture)));
		}

		private NumericUpDown Box(string name) => Ui.Field<NumericUpDown>(mPanel, "NumericUpDown" + name);

		private ImageLink Link(string name) => Ui.Field<ImageLink>(mPanel, "ImageLink" + name);

		private string Shown()
		{
			string[] names = { "Width", "Height", "PixelClock", "HorizontalRefresh", "HorizontalFPorch", "HorizontalSync",
				"HorizontalBPorch", "RefreshRate", "VerticalFPorch", "VerticalSync", "VerticalBPorch" };
			// Only the pixel clock box is rounded to a whole number, so a computed 64108.8 kHz
			// prints as "64109" instead of "64108.8".
			return Join(Array.ConvertAll(names, n => n == "PixelClock" ? decimal.Round(Box(n).Value) : Box(n).Value));
		}

		private string Stored()
		{
			// Only the first set of video parameters is compared.
			IVideoParameters v = mMode.VideoParameters.GetVideoParameters(0);
			return Join(mMode.Size.Width, mMode.Size.Height, v.PixelClock, v.HorizontalRefreshRate, v.HorizontalFrontPorch,
				v.HorizontalSync, v.HorizontalBackPorch, v.VerticalRefreshRate, v.VerticalFrontPorch, v.VerticalSync, v.VerticalBackPorch);
		}

		[Fact]
		public void SetModeShowsTheMode()
		{
			Assert.Equal(Vesa, Shown());
			Assert.False(Link("Apply").Enabled);
			Assert.Equal(0, mChanges);
		}

		[Fact]
		public void RestorePutsTheStoredValuesBack()
		{
			Box("Width").Value = 1280;
			Box("VerticalSync").Value = 3;
			Ui.Click(Link("Restore"));
			Assert.Equal(Vesa, Shown());
			Assert.Equal(Vesa, Stored());
			Assert.Equal(0, mChanges);
		}

		[Fact]
		public void GtfGeneratesTheTimings()
		{
			// The click on the GTF form's Generate link is queued before the form is opened
			// modally by the GenerateTiming link.
			Ui.WhenShown("FormGTFGeneration", f => Ui.Click(Ui.Field<ImageLink>(f, "ImageLinkGenerate")));
			Ui.Click(Link("GenerateTiming"));
			// 1344 pixels in 20.9644 us: 64108.8 kHz
			Assert.Equal("1024 768 64109 47.7 56 104 160 60 1 3 23", Shown());
			Assert.True(Ui.Field<CheckBox>(mPanel, "CheckBoxVerticalSyncPol").Checked);
			// Generated timings exist only in the boxes; the stored mode keeps the VESA values.
			Assert.Equal(Vesa, Stored());
		}

		[Fact]
		public void AutomaticComputationFollowsAnEdit()
		{
			// With automatic computation on, HTotal is width plus both porches and sync, and
			// VTotal is built the same way. The clock follows from the 60 Hz vertical refresh, and
			// the horizontal refresh is clock divided by HTotal: 68090.88 / 1408 = 48.36, which
			// prints as 48.4.
			Assert.True(Ui.Field<CheckBox>(mPanel, "CheckBoxAutomaticComputation").Checked);
			Box("HorizontalSync").Text = "200"; // HTotal 1408: 60 x 1408 x 806 / 1000 = 68090.88
			Assert.Equal("1024 768 68091 48.4 24 200 160 60 3 6 29", Shown());
			Box("VerticalBPorch").Text = "49"; // VTotal 826: 69780 kHz, 69780 / 1408 = 49.56 kHz
			Assert.Equal("1024 768 69780 49.6 24 200 160 60 3 6 49", Shown());
		}

		[Fact]
		public void ApplyOfAnExistingSizeIsRefused()
		{
			string message = null;
			// 800x600 is the other mode's size, so Apply is expected to be refused with a message
			// box.
			Box("Width").Value = 800;
			Box("Height").Value = 600;
			// Reads the dialog's message text and closes it, so the click below returns.
			Ui.WhenShown("FormMessageBoxEx", f => { message = Ui.Field<Label>(f, "LabelMessage").Text; f.Close(); });
			Ui.Click(Link("Apply"));
			Assert.Equal(StaticManagers.StringManager.GetString("ModeAlreadyExist.Message"), message);
			Assert.Equal(Vesa, Stored());
			Assert.Equal(0, mChanges);
		}
	}
}
