/*
 * Checks CoherantMode's timing arithmetic, starting from the VESA 1024x768 mode. Each update is
 * expected either to be refused, leaving every field as it was, or to set its value and work the
 * other values out again from the horizontal total (width plus front porch, sync and back porch)
 * and the vertical total (height plus its porches and sync). The traced numbers below show the
 * units: pixel clock in kHz, horizontal refresh in kHz, vertical refresh in Hz.
 */
using MonitorManager;
using Xunit;

namespace Tests
{
	public class CoherantModeTests
	{
		/// <summary>
		/// VESA 1024x768@60: HTotal 1024 + 24 + 136 + 160 = 1344, VTotal 768 + 3 + 6 + 29 = 806.
		/// </summary>
		private static CoherantMode Vesa()
		{
			return new CoherantMode(1024, 768, 65000, 48.4m, 24, 136, 160, 60.0m, 3, 6, 29, false, false, false);
		}

		/// <summary>
		/// Joins every field the tests compare into one string, so a single Assert.Equal shows that
		/// a refused update changed nothing at all.
		/// </summary>
		private static string State(CoherantMode m)
		{
			return string.Join(" ", m.Width, m.Height, m.PixelClock, m.HorizontalRefresh, m.HorizontalFPorch,
				m.HorizontalSync, m.HorizontalBPorch, m.VerticalRefresh, m.VerticalFPorch, m.VerticalSync,
				m.VerticalBPorch, m.Interlaced);
		}

		[Fact]
		public void RejectionsLeaveTheModeUnchanged()
		{
			CoherantMode mode = Vesa();
			string before = State(mode);
			Assert.False(mode.UpdatePixelClock(0));
			Assert.False(mode.UpdatePixelClock(-65000));
			Assert.False(mode.UpdatePixelClock(1)); // both rates round to 0
			Assert.False(mode.UpdateVerticalRefresh(0m));
			Assert.False(mode.UpdateVerticalRefresh(-60m));
			// The clock that this rate would need is far beyond any value the mode can hold; the
			// test expects a plain refusal rather than an exception.
			Assert.False(mode.UpdateVerticalRefresh(decimal.MaxValue));
			Assert.False(mode.UpdateHorizontalRefresh(0m));
			Assert.False(mode.UpdateHorizontalRefresh(-48.4m));
			Assert.False(mode.UpdateWidth(0));
			Assert.False(mode.UpdateHeight(-768));
			Assert.False(mode.UpdateHorizontalFrontPorch(-1));
			Assert.False(mode.UpdateHorizontalSync(-1));
			Assert.False(mode.UpdateHorizontalBackPorch(-1));
			Assert.False(mode.UpdateVerticalFPorch(-1));
			Assert.False(mode.UpdateVerticalSync(-1));
			Assert.False(mode.UpdateVerticalBPorch(-1));
			Assert.Equal(before, State(mode));

			// The all-zero placeholder has no totals: every update is rejected, none throws.
			CoherantMode zero = new CoherantMode(0, 0, 0, 0m, 0, 0, 0, 0m, 0, 0, 0, false, false, false);
			string empty = State(zero);
			Assert.False(zero.UpdatePixelClock(65000));
			Assert.False(zero.UpdateVerticalRefresh(60m));
			Assert.False(zero.UpdateHorizontalRefresh(48.4m));
			Assert.False(zero.UpdateWidth(1024));
			Assert.False(zero.UpdateVerticalSync(6));
			Assert.False(zero.UpdateInterlaced(true));
			Assert.Equal(empty, State(zero));
		}

		[Fact]
		public void PixelClockGivesBothRefreshes()
		{
			CoherantMode mode = Vesa();
			Assert.True(mode.UpdatePixelClock(78750));
			Assert.Equal(78750, mode.PixelClock);
			// 78750 kHz / 1344 = 58.59 kHz, shown as 58.6; 58593.75 Hz / 806 lines = 72.70 Hz,
			// shown as 72.7.
			Assert.Equal(58.6m, mode.HorizontalRefresh);
			Assert.Equal(72.7m, mode.VerticalRefresh);
		}

		[Fact]
		public void HorizontalRefreshGivesClockThenVerticalRefresh()
		{
			CoherantMode mode = Vesa();
			Assert.True(mode.UpdateHorizontalRefresh(50m));
			// 50 kHz × 1344 = 67200 kHz; 50000 Hz / 806 = 62.03 Hz, shown as 62.0.
			Assert.Equal(67200, mode.PixelClock);
			Assert.Equal(50.0m, mode.HorizontalRefresh);
			Assert.Equal(62.0m, mode.VerticalRefresh);
		}

		[Fact]
		public void VerticalRefreshSizePorchAndSyncKeepTheVerticalRefresh()
		{
			CoherantMode mode = Vesa();
			Assert.True(mode.UpdateVerticalRefresh(60m));
			Assert.Equal(64996, mode.PixelClock); // 64995.84 stepped to a whole kHz
			Assert.Equal(48.4m, mode.HorizontalRefresh);
			Assert.Equal(60.0m, mode.VerticalRefresh);

			Assert.True(mode.UpdateHorizontalFrontPorch(40)); // HTotal 1360
			Assert.Equal(40, mode.HorizontalFPorch);
			// 60 Hz × 806 × 1360 = 65769.6 kHz, stepped to 65770: the vertical refresh is held and
			// the clock follows the new total.
			Assert.Equal(65770, mode.PixelClock);
			Assert.Equal(60.0m, mode.VerticalRefresh);

			Assert.True(mode.UpdateWidth(1280)); // HTotal 1616
			Assert.True(mode.UpdateHeight(1024)); // VTotal 1062
			Assert.True(mode.UpdateVerticalSync(3)); // VTotal 1059
			// 60 × 1059 × 1616 = 102680.64 kHz, stepped to 102681; 102681 kHz / 1616 = 63.54 kHz,
			// shown as 63.5.
			Assert.Equal(102681, mode.PixelClock);
			Assert.Equal(63.5m, mode.HorizontalRefresh);
			Assert.Equal(60.0m, mode.VerticalRefresh);
		}

		[Fact]
		public void InterlacedRefreshCountsFields()
		{
			CoherantMode mode = Vesa();
			Assert.True(mode.UpdateInterlaced(true));
			Assert.True(mode.Interlaced);
			Assert.Equal(32498, mode.PixelClock); // 30 frames of 1344 x 806
			// 32498 kHz / 1344 = 24.18 kHz. Interlaced, the 60 Hz counts two fields per frame, so
			// the clock is half the progressive one.
			Assert.Equal(24.2m, mode.HorizontalRefresh);
			Assert.Equal(60.0m, mode.VerticalRefresh);

			Assert.True(mode.UpdatePixelClock(65000));
			// 65000 kHz / (1344 × 806) gives 60.0 frames a second, each of two fields: 120.0.
			Assert.Equal(120.0m, mode.VerticalRefresh);

			Assert.True(mode.UpdateInterlaced(false));
			// Going back to progressive keeps the 120.0 and doubles the clock: 120 × 1344 × 806 =
			// 129991.68 kHz, stepped to 129992.
			Assert.Equal(129992, mode.PixelClock);
			Assert.Equal(120.0m, mode.VerticalRefresh);
		}
	}
}
