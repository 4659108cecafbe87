/*
 * Shows the disclaimer text with a check box for showing it again on startup. OK is the only exit
 * handled here, and it closes the form with DialogResult.OK. The caller sets the check box before
 * showing the form and reads it back afterwards through ShowOnStartup.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Matrox.Controls;

namespace MonitorManager
{
	public partial class FormDisclaimer : System.Windows.Forms.Form
	{
		public FormDisclaimer()
		{
			InitializeComponent();
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Public members
		/// <summary>
		/// Reads and writes the live check box, so it is valid before and after ShowDialog for as
		/// long as the form is not disposed.
		/// </summary>
		public bool ShowOnStartup
		{
			get
			{
				return CheckBoxShowOnStartup.Checked;
			}
			set
			{
				CheckBoxShowOnStartup.Checked = value;
			}
		}
		#endregion

		#region EventHandler
		private void ImageLinkOk_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}
		#endregion

		#region Private members
		private System.Windows.Forms.TextBox TextBoxDisclaimer;
		private System.Windows.Forms.CheckBox CheckBoxShowOnStartup;
		private Matrox.Controls.ImageLink ImageLinkOk;
		private System.Windows.Forms.Label LabelDisclaimer;
		private System.ComponentModel.Container components = null;
		#endregion
	}
}
