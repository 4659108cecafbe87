/*
 * Asks for a refresh rate in a small modal form. Generate or Enter closes it with OK, and Cancel
 * or Escape closes it with Cancel. The caller then reads RefreshRate. When the form becomes
 * visible with an owner set, it places itself in the centre of that owner.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Matrox.Controls;

namespace MonitorManager
{
	public partial class FormGTFGeneration : System.Windows.Forms.Form
	{
		public FormGTFGeneration()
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

		#region Public properties
		/// <summary>
		/// The range and decimal places come from the NumericUpDown's own settings, not from code
		/// here.
		/// </summary>
		public decimal RefreshRate
		{
			get
			{
				return NumericUpDownRefreshRate.Value;
			}
		}
		#endregion

		private void ImageLinkGenerate_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		private void ImageLinkCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void FormGTFGeneration_VisibleChanged(object sender, System.EventArgs e)
		{
			// An owner exists only when one was given, for example ShowDialog(owner). With an
			// owner at X=100 and width 800, and a form width of 300, X becomes 100 + (800-300)/2 =
			// 350.
			if ( Visible && Owner != null)
			{
				Location = new Point( Owner.Location.X + (Owner.Width - Width)/2, Owner.Location.Y + (Owner.Height-Height)/2);
			}
		}

		private void NumericUpDownRefreshRate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyData includes modifier keys, so Shift+Enter or Ctrl+Escape match neither case and
			// are ignored.
			switch( e.KeyData)
			{
				case Keys.Enter:
					DialogResult = DialogResult.OK;
					break;

				case Keys.Escape:
					DialogResult = DialogResult.Cancel;
					break;
			}
		}

		#region Private members
		private System.Windows.Forms.Label LabelRefreshRateTitle;
		private System.Windows.Forms.NumericUpDown NumericUpDownRefreshRate;
		private Matrox.Controls.ImageLink ImageLinkGenerate;
		private Matrox.Controls.ImageLink ImageLinkCancel;
		private System.ComponentModel.Container components = null;
		#endregion
	}
}
