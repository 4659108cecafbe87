using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Matrox.PowerDesk.MonitorsDB;
using Matrox.Controls;

namespace MonitorManager
{
	/// <summary>
	/// Asks for the width and height of a new mode of a model. OK is refused while the model
	/// already has a mode of that size.
	/// </summary>
	public partial class FormAddMode : System.Windows.Forms.Form
	{
		public FormAddMode( IModeArray modeArray)
		{
			mModeArray = modeArray;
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
		/// The size entered, e.g. 1280 x 1024; read after the dialog closes with OK.
		/// </summary>
		public Size ModeSize
		{
			get
			{
				return new Size( Convert.ToInt32(NumericUpDownWidth.Value), Convert.ToInt32(NumericUpDownHeight.Value));
			}
		}
		#endregion

		#region EventHandler
		/// <summary>
		/// A size the model already has is reported and the dialog stays open for another one.
		/// </summary>
		private void ImageLinkOk_Click(object sender, System.EventArgs e)
		{
			if( ModeAlreadyExist() == true)
			{
				string message = StaticManagers.StringManager.GetString("ModeAlreadyExist.Message");
				string caption = StaticManagers.StringManager.GetString("ModeAlreadyExist.Caption");
				MessageBoxEx.Show( this, message, caption, MessageBoxExButtons.OK);
			}
			else
			{
				DialogResult = DialogResult.OK;
			}
		}

		private void ImageLinkCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
		#endregion

		#region Private members
		private bool ModeAlreadyExist()
		{
			Size size = ModeSize;
			foreach( IMode mode in mModeArray.Modes)
			{
				if( mode.Size.Equals( size) == true)
				{
					return true;
				}
			}
			return false;
		}

		private IModeArray mModeArray;
		private System.Windows.Forms.Label LabelWidth;
		private System.Windows.Forms.NumericUpDown NumericUpDownWidth;
		private System.Windows.Forms.Label LabelHeight;
		private System.Windows.Forms.NumericUpDown NumericUpDownHeight;
		private Matrox.Controls.ImageLink ImageLinkOk;
		private Matrox.Controls.ImageLink ImageLinkCancel;
		private System.ComponentModel.Container components = null;
		#endregion
	}
}
