/*
 * Checks that a form tied to a registry key comes back, as a new instance, with the bounds and
 * window state it had when it was closed.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
	public class FormAppearanceSaverTests
	{
		private const string Key = @"Software\MonitorManagerTests\Appearance";

		private static Form NewForm()
		{
			Form form = new Form();
			// Manual placement stops the framework from choosing its own start location over the
			// restored one.
			form.StartPosition = FormStartPosition.Manual;
			new FormAppearanceSaver.FormAppearanceSaver().SetRegistryPath(form, Key);
			return form;
		}

		[Fact]
		public void ClosedFormComesBackWithItsBoundsAndState()
		{
			// Starts from no saved appearance, so the bounds read back are the ones this test
			// wrote.
			Registry.CurrentUser.DeleteSubKeyTree(Key, false);
			Form form = NewForm();
			form.Show();
			form.DesktopBounds = new Rectangle(120, 90, 420, 310);
			Application.DoEvents();
			form.Close();
			// Mono under Xvfb keeps every window Normal, so the state read back is the saved Normal.
			Assert.Equal((int)FormWindowState.Normal, Registry.CurrentUser.OpenSubKey(Key).GetValue("FormState"));

			Form again = NewForm();
			again.Show();
			Assert.Equal(new Rectangle(120, 90, 420, 310), again.DesktopBounds);
			Assert.Equal(FormWindowState.Normal, again.WindowState);
			again.Close();
		}
	}
}
