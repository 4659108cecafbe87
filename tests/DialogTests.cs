/*
 * Drives FormApplyModel with one adapter, as a user would. The tests check which monitors its
 * DisplayMonitorID reports from the ticked boxes, and that OK stays disabled while no box is
 * ticked.
 */
using System.Collections;
using System.Windows.Forms;
using Matrox.Controls;
using MonitorManager;
using Xunit;

namespace Tests
{
	public class DialogTests
	{
		private static void Tick(Form f, bool m1, bool m2, bool m3, bool surround)
		{
			Ui.Field<CheckBox>(f, "CheckBoxMonitor1").Checked = m1;
			Ui.Field<CheckBox>(f, "CheckBoxMonitor2").Checked = m2;
			Ui.Field<CheckBox>(f, "CheckBoxMonitor3").Checked = m3;
			Ui.Field<CheckBox>(f, "CheckBoxMonitorSurround").Checked = surround;
		}

		/// <summary>
		/// The answer is set up before ShowDialog, which returns only once the dialog has closed.
		/// The form is returned so that its results can still be read afterwards.
		/// </summary>
		private static FormApplyModel ShowApplyModel(System.Action<Form> answer)
		{
			Hashtable adapters = new Hashtable();
			adapters["\\\\.\\DISPLAY1"] = "Adapter";
			FormApplyModel form = new FormApplyModel(adapters);
			Ui.WhenShown("FormApplyModel", answer);
			form.ShowDialog();
			return form;
		}

		[Fact]
		public void ApplyModelGivesTheTickedMonitors()
		{
			FormApplyModel form = ShowApplyModel(f =>
			{
				Tick(f, true, false, false, true);
				Ui.Click(Ui.Field<ImageLink>(f, "ImageLinkOk"));
			});
			Assert.Equal(DialogResult.OK, form.DialogResult);
			// Monitor 1 and surround were ticked, so their two flags come back combined.
			Assert.Equal(DisplayMonitorID.Monitor1 | DisplayMonitorID.MonitorSurround, form.DisplayMonitorID);
		}

		[Fact]
		public void ApplyModelOkNeedsAMonitor()
		{
			bool okEnabled = true;
			FormApplyModel form = ShowApplyModel(f =>
			{
				Tick(f, false, false, false, false);
				okEnabled = Ui.Field<ImageLink>(f, "ImageLinkOk").Enabled;
				Ui.Click(Ui.Field<ImageLink>(f, "ImageLinkOk")); // a disabled link raises nothing
				Ui.Click(Ui.Field<ImageLink>(f, "ImageLinkCancel"));
			});
			Assert.False(okEnabled);
			Assert.Equal(DialogResult.Cancel, form.DialogResult);
		}
	}
}
