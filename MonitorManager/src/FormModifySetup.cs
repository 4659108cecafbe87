/*
 * Gathers a setup folder and monitor models for up to four outputs. The constructor adds every
 * manufacturer and model from the monitor database to the four model lists and widens their
 * drop-downs to fit the longest entry plus a scroll bar. It then fills the default-resolution list
 * from the model chosen for Monitor1. Each check box enables its own list, and UpdateOKButton
 * allows OK only when some monitor is ticked and the folder is not empty. The caller reads the
 * public properties after the dialog closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Matrox.PowerDesk.Win32Wrapper;
using Matrox.PowerDesk.MonitorsDB;
using Matrox.Controls;

namespace MonitorManager
{
	#region class ManufacturerAndModel
	/// <summary>
	/// Display item for a model list; ToString renders "Manufacturer - Model".
	/// </summary>
	public class ManufacturerAndModel
	{
		public ManufacturerAndModel( string manufacturer, string model)
		{
			mManufacturer = manufacturer;
			mModel = model;
		}

		public string Manufacturer
		{
			get
			{
				return mManufacturer;
			}
		}
		public string Model
		{
			get
			{
				return mModel;
			}
		}
		public override string ToString()
		{
			return string.Format("{0} - {1}", mManufacturer, mModel);
		}

		private string mManufacturer;
		private string mModel;
	}
	#endregion

	#region class Mode
	/// <summary>
	/// A resolution. CompareTo orders modes by width and then by height, which is what
	/// ArrayList.Sort uses in PopulateDefaultModes.
	/// </summary>
	public class Mode : IComparable
	{
		public Mode( int width, int height)
		{
			mWidth = width;
			mHeight = height;
		}

        public int Width
        {
			get
			{
				return mWidth;
			}
        }

        public int Height
        {
			get
			{
				return mHeight;
			}
        }

		public override string ToString()
		{
			return string.Format( "{0} x {1}", Width, Height);
		}

		int IComparable.CompareTo( object obj)
		{
			// Only Mode arguments are expected; null or any other object leads to a
			// NullReferenceException on the next line.
			Mode mode = obj as Mode;
			if( mWidth == mode.mWidth)
			{
                // Only the sign of the result matters: 1024x768 compared with 1024x600 gives 168,
                // so 1024x600 sorts first.
                return this.mHeight - mode.mHeight;
			}
			return mWidth - mode.mWidth;
		}

		private int mWidth;
		private int mHeight;
	}
	#endregion 

	public partial class FormModifySetup : System.Windows.Forms.Form
	{
        public FormModifySetup( IManufacturers monitorDB)
        {
			mMonitorDB = monitorDB;
			InitializeComponent();
			// Reading Handle creates the window handle; the Graphics is used only to measure item
			// text and is disposed after the loop.
			Graphics graphics = Graphics.FromHwnd( this.Handle);

			// The designer's drop-down width is the minimum; it only grows from here.
			int dropDownWidth = ComboBoxMonitor1.DropDownWidth;
			ComboBoxMonitor1.Items.Clear();
			ComboBoxMonitor2.Items.Clear();
			ComboBoxMonitor3.Items.Clear();
			ComboBoxMonitorSurround.Items.Clear();

			string[] manufacturerNameArray = mMonitorDB.GetManufacturersName();
			foreach(string manufacturer in manufacturerNameArray)
			{
				IModels models = mMonitorDB.GetModels( manufacturer);
				string[] modelNameArray = models.GetModelsName();
				foreach( string model in modelNameArray)
				{
					// One instance is shared by all four lists, so two Monitor properties can
					// return the same object.
					ManufacturerAndModel manufacturerAndModel = new ManufacturerAndModel( manufacturer, model);
					ComboBoxMonitor1.Items.Add( manufacturerAndModel);
					ComboBoxMonitor2.Items.Add( manufacturerAndModel);
					ComboBoxMonitor3.Items.Add( manufacturerAndModel);
					ComboBoxMonitorSurround.Items.Add( manufacturerAndModel);
					// ToSize truncates, so a measured width of 230.7 counts as 230.
					if ( dropDownWidth < graphics.MeasureString(manufacturerAndModel.ToString(), ComboBoxMonitor1.Font).ToSize().Width)
					{
						dropDownWidth = graphics.MeasureString(manufacturerAndModel.ToString(), ComboBoxMonitor1.Font).ToSize().Width;
					}
				}
			}
			graphics.Dispose();
			// Throws ArgumentOutOfRangeException when the database holds no models at all.
			ComboBoxMonitor1.SelectedIndex = 0;
			ComboBoxMonitor2.SelectedIndex = 0;
			ComboBoxMonitor3.SelectedIndex = 0;
			ComboBoxMonitorSurround.SelectedIndex = 0;
			// Adds the vertical scroll bar width so the longest entry is not hidden beneath it; a
			// 230-pixel entry and a 17-pixel bar give 247.
			dropDownWidth += Win32System.GetSystemMetrics( SM_CXVSCROLL);
			ComboBoxMonitor1.DropDownWidth = dropDownWidth;
			ComboBoxMonitor2.DropDownWidth = dropDownWidth;
			ComboBoxMonitor3.DropDownWidth = dropDownWidth;
			ComboBoxMonitorSurround.DropDownWidth = dropDownWidth;

			// Must come after the lists are filled and Monitor1 has a selection, because it reads
			// that selection.
			this.PopulateDefaultModes();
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
        public string SetupFolder
        {
			get
			{
				return TextBoxSetupFolder.Text;
			}
			set
			{
				TextBoxSetupFolder.Text = value;
			}
        }

        public bool BackupFiles
        {
			get
			{
				return CheckBoxBackupFiles.Checked;
			}
        }

        public bool UseProfileForMonitor1
        {
			get
			{
				return CheckBoxMonitor1.Checked;
			}
        }

        public ManufacturerAndModel Monitor1
        {
			get
			{
				return (ManufacturerAndModel)ComboBoxMonitor1.SelectedItem;
			}
        }

		public Mode DefaultMode
		{
			get
			{
				return (Mode)ComboBoxDefaultMode.SelectedItem;
			}
		}

        public bool UseProfileForMonitor2
        {
			get
			{
				return CheckBoxMonitor2.Checked;
			}
        }

        public ManufacturerAndModel Monitor2
        {
			get
			{
				return (ManufacturerAndModel)ComboBoxMonitor2.SelectedItem;
			}
        }

        public bool UseProfileForMonitor3
        {
			get
			{
				return CheckBoxMonitor3.Checked;
			}
        }

        public ManufacturerAndModel Monitor3
        {
			get
			{
				return (ManufacturerAndModel)ComboBoxMonitor3.SelectedItem;
			}
        }

        public bool UseProfileForMonitorSurround
        {
			get
			{
				return CheckBoxMonitorSurround.Checked;
			}
        }

        public ManufacturerAndModel MonitorSurround
        {
			get
			{
				return (ManufacturerAndModel)ComboBoxMonitorSurround.SelectedItem;
			}
        }
		#endregion 
				
		#region EventHandler
		private void ImageLinkOk_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		private void ImageLinkCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void CheckBoxMonitor1_CheckedChanged(object sender, System.EventArgs e)
		{
			ComboBoxMonitor1.Enabled = CheckBoxMonitor1.Checked;
			// The default mode belongs to Monitor1, so its controls follow that check box only.
			ComboBoxDefaultMode.Enabled = CheckBoxMonitor1.Checked;
			LabelDefaultMode.Enabled = CheckBoxMonitor1.Checked;
			this.UpdateOKButton();
		}

		private void CheckBoxMonitor2_CheckedChanged(object sender, System.EventArgs e)
		{
			ComboBoxMonitor2.Enabled = CheckBoxMonitor2.Checked;
			this.UpdateOKButton();
		}

		private void CheckBoxMonitor3_CheckedChanged(object sender, System.EventArgs e)
		{
			ComboBoxMonitor3.Enabled = CheckBoxMonitor3.Checked;
			this.UpdateOKButton();
		}

		private void CheckBoxMonitorSurround_CheckedChanged(object sender, System.EventArgs e)
		{
			ComboBoxMonitorSurround.Enabled = CheckBoxMonitorSurround.Checked;
			this.UpdateOKButton();
		}

		/// <summary>
		/// Rebuilds the resolution list for Monitor1's current model and rebinds it; each call
		/// makes a new list, replacing the old binding.
		/// </summary>
		private void PopulateDefaultModes()
		{
			mModeList = new System.Collections.ArrayList();
			string manufacturer = ((ManufacturerAndModel)ComboBoxMonitor1.SelectedItem).Manufacturer;
			string model = ((ManufacturerAndModel)ComboBoxMonitor1.SelectedItem).Model;
			// Looks up the model's details by manufacturer first and then by model name.
			IModelInfo modelInfo = mMonitorDB.GetModels( manufacturer).GetModelInfo( model);
			foreach( IMode mode in modelInfo.ModesArray.Modes)
			{
				mModeList.Add( new Mode( mode.Size.Width, mode.Size.Height));
			}
			// Sorts with Mode's CompareTo, from smallest to largest width and then height;
			// duplicate sizes are kept.
			mModeList.Sort();
			ComboBoxDefaultMode.DataSource = mModeList;
			// A model with no modes leaves the list empty, and this line then throws
			// ArgumentOutOfRangeException.
			ComboBoxDefaultMode.SelectedIndex = 0;
		}

		private void ComboBoxMonitorX_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The handler may be shared, but only Monitor1 drives the default-mode list.
			if ( sender == ComboBoxMonitor1)
			{
				this.PopulateDefaultModes();
			}
		}

		private void ButtonBrowse_Click(object sender, System.EventArgs e)
		{
			BrowseForFolder bForF = new BrowseForFolder();
			bForF.DirectoryPath = TextBoxSetupFolder.Text;
			// Limits the choice to file-system folders, uses the newer dialog style and hides the
			// new-folder button.
			bForF.Flags = BrowseForFolder.BrowseFlags.BIF_RETURNONLYFSDIRS
				| BrowseForFolder.BrowseFlags.BIF_NEWDIALOGSTYLE
				| BrowseForFolder.BrowseFlags.BIF_NONEWFOLDERBUTTON;
			// On cancel the text is left as it was; a new path raises TextChanged, which refreshes
			// OK.
			if( bForF.ShowDialog() == DialogResult.OK)
			{
				TextBoxSetupFolder.Text = bForF.DirectoryPath;
			}
		}

		private void TextBoxSetupFolder_TextChanged(object sender, System.EventArgs e)
		{
			this.UpdateOKButton();
		}
		#endregion

		#region Private members
		private void UpdateOKButton()
		{
			// For example, Monitor2 ticked with an empty folder leaves OK disabled, and typing a
			// folder enables it.
			ImageLinkOk.Enabled = (CheckBoxMonitor1.Checked||CheckBoxMonitor2.Checked||CheckBoxMonitor3.Checked||CheckBoxMonitorSurround.Checked)
				&& TextBoxSetupFolder.Text != string.Empty;
		}

		/// <summary>
		/// Index passed to GetSystemMetrics for the vertical scroll bar width.
		/// </summary>
		private const int SM_CXVSCROLL = 2;
		private IManufacturers mMonitorDB;
		/// <summary>
		/// Sorted modes bound to ComboBoxDefaultMode as its DataSource.
		/// </summary>
		private System.Collections.ArrayList mModeList;
		private System.Windows.Forms.TextBox TextBoxSetupFolder;
		private System.Windows.Forms.Button ButtonBrowse;
		private Matrox.Controls.ImageLink ImageLinkOk;
		private Matrox.Controls.ImageLink ImageLinkCancel;
		private System.Windows.Forms.CheckBox CheckBoxBackupFiles;
		private System.Windows.Forms.GroupBox GroupBoxFolder;
		private System.Windows.Forms.ComboBox ComboBoxMonitorSurround;
		private System.Windows.Forms.ComboBox ComboBoxMonitor3;
		private System.Windows.Forms.ComboBox ComboBoxMonitor2;
		private System.Windows.Forms.ComboBox ComboBoxMonitor1;
		private System.Windows.Forms.CheckBox CheckBoxMonitorSurround;
		private System.Windows.Forms.CheckBox CheckBoxMonitor3;
		private System.Windows.Forms.CheckBox CheckBoxMonitor2;
		private System.Windows.Forms.CheckBox CheckBoxMonitor1;
		private System.Windows.Forms.GroupBox GroupBoxModels;
		private System.Windows.Forms.Label LabelDefaultMode;
		private System.Windows.Forms.ComboBox ComboBoxDefaultMode;
		private System.ComponentModel.Container components = null;
		#endregion
	}
}
