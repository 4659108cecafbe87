/*
 * Shows a modal picker where the user chooses one adapter from a caller-supplied table and ticks
 * which outputs (monitors 1 to 3 and surround) a model applies to. The constructor loads the combo
 * box from the table, with each key as the adapter name and its value as display text. Clicking OK
 * folds the ticked boxes into a flag value and closes the form. After ShowDialog the caller reads
 * DisplayMonitorID and AdapterName.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Matrox.Controls;

namespace MonitorManager
{
	public partial class FormApplyModel : System.Windows.Forms.Form
	{
		public FormApplyModel( Hashtable compatibleAdapter)
		{
			InitializeComponent();
			mCompatibleAdapter = compatibleAdapter;
			// Hashtable enumeration order is not defined, so list order need not match insertion
			// order; every key and value is cast to string, and any other type throws
			// InvalidCastException.
			foreach( string adapterName in mCompatibleAdapter.Keys)
			{
				ComboBoxAdapter.Items.Add( new AdapterItem( adapterName, (string)mCompatibleAdapter[adapterName]));
			}
			// Throws ArgumentOutOfRangeException when the table is empty, so the caller must pass
			// at least one adapter.
			ComboBoxAdapter.SelectedIndex = 0;
			// With a single adapter there is nothing to choose, so the box is shown but locked.
			ComboBoxAdapter.Enabled = (mCompatibleAdapter.Count > 1);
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

		#region Public Properties
		public DisplayMonitorID DisplayMonitorID
		{
			get
			{
				return mDisplayMonitorID;
			}
		}

		public string AdapterName
		{
			get
			{
				// The cast holds because the constructor always selects an AdapterItem.
				return ((AdapterItem)ComboBoxAdapter.SelectedItem).AdapterName;
			}
		}
		#endregion

		#region EventHandler
		private void ImageLinkOk_Click(object sender, System.EventArgs e)
		{
			// Cleared first so that a second OK click does not keep bits from the first; ticking
			// Monitor1 and Surround gives Monitor1 | MonitorSurround.
			mDisplayMonitorID = 0;
			if( CheckBoxMonitor1.Checked)
			{
				mDisplayMonitorID |= DisplayMonitorID.Monitor1;
			}
			if( CheckBoxMonitor2.Checked)
			{
				mDisplayMonitorID |= DisplayMonitorID.Monitor2;
			}
			if( CheckBoxMonitor3.Checked)
			{
				mDisplayMonitorID |= DisplayMonitorID.Monitor3;
			}
			if( CheckBoxMonitorSurround.Checked)
			{
				mDisplayMonitorID |= DisplayMonitorID.MonitorSurround;
			}
			DialogResult = DialogResult.OK;
		}

		private void ImageLinkCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void CheckBoxMonitors_CheckedChanged(object sender, System.EventArgs e)
		{
			// Once this runs, OK stays disabled while nothing is ticked, so OK cannot return an
			// empty flag set.
			if( CheckBoxMonitor1.Checked || CheckBoxMonitor2.Checked || CheckBoxMonitor3.Checked||CheckBoxMonitorSurround.Checked)
			{
				ImageLinkOk.Enabled = true;
			}
			else
			{
				ImageLinkOk.Enabled = false;
			}
		}
		#endregion

		#region class AdapterItem
		/// <summary>
		/// Pairs the adapter key with its description; ToString supplies the combo box text, and
		/// AdapterName gives back the raw key.
		/// </summary>
		private class AdapterItem
		{
			private string mAdapterName;
			private string mAdapterString;

			public AdapterItem( string adapterName, string adapterString)
			{
				mAdapterName = adapterName;
				mAdapterString = adapterString;
			}

			public string AdapterName
			{
				get
				{
					return mAdapterName;
				}
			}

			public override string ToString()
			{
				// Trim strips leading and trailing backslashes and dots from the key only, so
				// "\\.\DISPLAY1" is shown as "DISPLAY1".
				return string.Format("{0} - {1}", mAdapterName.Trim('\\','.'), mAdapterString);
			}
		}
		#endregion

		#region Private members
		/// <summary>
		/// Stays 0 unless OK is clicked, so after Cancel the property reads 0.
		/// </summary>
		private DisplayMonitorID mDisplayMonitorID = 0;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.CheckBox CheckBoxMonitor1;
		private System.Windows.Forms.CheckBox CheckBoxMonitor2;
		private System.Windows.Forms.CheckBox CheckBoxMonitor3;
		private System.Windows.Forms.CheckBox CheckBoxMonitorSurround;
		private Matrox.Controls.ImageLink ImageLinkCancel;
		private Matrox.Controls.ImageLink ImageLinkOk;
		private System.Windows.Forms.Label LabelDescription;
		private System.Windows.Forms.ComboBox ComboBoxAdapter;
		private Hashtable mCompatibleAdapter;
		#endregion
	}
}
