/*
 * Shows the program's name and, once the designer layout is built, replaces the placeholder
 * version text with the executing assembly's version; the OK link sets DialogResult to OK, which
 * closes the form when it is shown with ShowDialog.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using Matrox.Controls;

namespace MonitorManager
{
	/// <summary>
	/// Shows the program's name and the version of its assembly.
	/// </summary>
	public partial class FormAbout : System.Windows.Forms.Form
	{
		public FormAbout()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates LabelVersion and gives it the
			// placeholder text replaced here.
			LabelVersion.Text = string.Format( "Version {0}", Assembly.GetExecutingAssembly().GetName().Version);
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

		#region EventHandler
		private void ImageLinkOk_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}
		#endregion

		#region Private members
		private System.Windows.Forms.Label LabelProductName;
		private System.Windows.Forms.Label LabelVersion;
		private Matrox.Controls.ImageLink ImageLinkOk;
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
	}
}
