/*
 * Checks that MessageBoxEx.Show returns the button that closed its dialog, along with the
 * do-not-ask-again state. Each test queues its answer with Ui.WhenShown before Show blocks, and
 * the answer runs inside the dialog's own message loop.
 */
using System.Drawing;
using System.Windows.Forms;
using Matrox.Controls;
using Xunit;

namespace Tests
{
	public class MessageBoxExTests
	{
		[Fact]
		public void ClickedButtonAndDoNotAskAgainComeBack()
		{
			Ui.WhenShown("FormMessageBoxEx", form =>
			{
				Ui.Field<CheckBox>(form, "CheckBoxDoNotAskAgain").Checked = true;
				Button yesAll = System.Array.Find(Ui.Field<Button[]>(form, "mButtonArray"), b => b.Visible && b.Text == "Yes to all");
				// Closing the form when no visible "Yes to all" button exists lets Show return, so
				// the test fails instead of hanging.
				if (yesAll != null)
					Ui.Click(yesAll);
				else
					form.Close();
			});
			bool doNotAskAgain = false;
			DialogResultEx result = MessageBoxEx.Show(null, "Replace?", "details", "Caption", Rectangle.Empty,
				MessageBoxExButtons.DetailsYesYesAllNoNoAll, MessageBoxIcon.Question,
				MessageBoxExDefaultButton.Button1, 0, ref doNotAskAgain);
			Assert.Equal(DialogResultEx.YesAll, result);
			Assert.True(doNotAskAgain);
		}

		[Theory]
		[InlineData(MessageBoxExButtons.DetailsOK, DialogResultEx.OK)]
		[InlineData(MessageBoxExButtons.YesNo, DialogResultEx.Cancel)]
		public void ClosingWithoutButtonGivesDocumentedResult(MessageBoxExButtons buttons, DialogResultEx expected)
		{
			// Closing without a button is expected to give OK for DetailsOK and Cancel for YesNo.
			Ui.WhenShown("FormMessageBoxEx", form => form.Close());
			Assert.Equal(expected, MessageBoxEx.Show("Text", "details", "Caption", buttons));
		}
	}
}
