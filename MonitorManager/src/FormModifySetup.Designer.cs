namespace MonitorManager
{
	public partial class FormModifySetup
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.GroupBoxFolder = new System.Windows.Forms.GroupBox();
			this.TextBoxSetupFolder = new System.Windows.Forms.TextBox();
			this.ButtonBrowse = new System.Windows.Forms.Button();
			this.CheckBoxBackupFiles = new System.Windows.Forms.CheckBox();
			this.GroupBoxModels = new System.Windows.Forms.GroupBox();
			this.CheckBoxMonitor1 = new System.Windows.Forms.CheckBox();
			this.ComboBoxMonitor1 = new System.Windows.Forms.ComboBox();
			this.CheckBoxMonitor2 = new System.Windows.Forms.CheckBox();
			this.ComboBoxMonitor2 = new System.Windows.Forms.ComboBox();
			this.CheckBoxMonitor3 = new System.Windows.Forms.CheckBox();
			this.ComboBoxMonitor3 = new System.Windows.Forms.ComboBox();
			this.CheckBoxMonitorSurround = new System.Windows.Forms.CheckBox();
			this.ComboBoxMonitorSurround = new System.Windows.Forms.ComboBox();
			this.LabelDefaultMode = new System.Windows.Forms.Label();
			this.ComboBoxDefaultMode = new System.Windows.Forms.ComboBox();
			this.ImageLinkOk = new Matrox.Controls.ImageLink();
			this.ImageLinkCancel = new Matrox.Controls.ImageLink();
			this.GroupBoxFolder.SuspendLayout();
			this.GroupBoxModels.SuspendLayout();
			this.SuspendLayout();
			// 
			// GroupBoxFolder
			// 
			this.GroupBoxFolder.Controls.Add(this.TextBoxSetupFolder);
			this.GroupBoxFolder.Controls.Add(this.ButtonBrowse);
			this.GroupBoxFolder.Controls.Add(this.CheckBoxBackupFiles);
			this.GroupBoxFolder.Location = new System.Drawing.Point(12, 8);
			this.GroupBoxFolder.Name = "GroupBoxFolder";
			this.GroupBoxFolder.Size = new System.Drawing.Size(456, 80);
			this.GroupBoxFolder.TabIndex = 0;
			this.GroupBoxFolder.TabStop = false;
			this.GroupBoxFolder.Text = "Setup folder";
			// 
			// TextBoxSetupFolder
			// 
			this.TextBoxSetupFolder.Location = new System.Drawing.Point(12, 22);
			this.TextBoxSetupFolder.Name = "TextBoxSetupFolder";
			this.TextBoxSetupFolder.Size = new System.Drawing.Size(344, 20);
			this.TextBoxSetupFolder.TabIndex = 0;
			this.TextBoxSetupFolder.TextChanged += new System.EventHandler(this.TextBoxSetupFolder_TextChanged);
			// 
			// ButtonBrowse
			// 
			this.ButtonBrowse.Location = new System.Drawing.Point(362, 20);
			this.ButtonBrowse.Name = "ButtonBrowse";
			this.ButtonBrowse.Size = new System.Drawing.Size(82, 23);
			this.ButtonBrowse.TabIndex = 1;
			this.ButtonBrowse.Text = "Browse...";
			this.ButtonBrowse.Click += new System.EventHandler(this.ButtonBrowse_Click);
			// 
			// CheckBoxBackupFiles
			// 
			this.CheckBoxBackupFiles.Checked = true;
			this.CheckBoxBackupFiles.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheckBoxBackupFiles.Location = new System.Drawing.Point(12, 50);
			this.CheckBoxBackupFiles.Name = "CheckBoxBackupFiles";
			this.CheckBoxBackupFiles.Size = new System.Drawing.Size(300, 20);
			this.CheckBoxBackupFiles.TabIndex = 2;
			this.CheckBoxBackupFiles.Text = "Back up the setup files";
			// 
			// GroupBoxModels
			// 
			this.GroupBoxModels.Controls.Add(this.CheckBoxMonitor1);
			this.GroupBoxModels.Controls.Add(this.ComboBoxMonitor1);
			this.GroupBoxModels.Controls.Add(this.CheckBoxMonitor2);
			this.GroupBoxModels.Controls.Add(this.ComboBoxMonitor2);
			this.GroupBoxModels.Controls.Add(this.CheckBoxMonitor3);
			this.GroupBoxModels.Controls.Add(this.ComboBoxMonitor3);
			this.GroupBoxModels.Controls.Add(this.CheckBoxMonitorSurround);
			this.GroupBoxModels.Controls.Add(this.ComboBoxMonitorSurround);
			this.GroupBoxModels.Controls.Add(this.LabelDefaultMode);
			this.GroupBoxModels.Controls.Add(this.ComboBoxDefaultMode);
			this.GroupBoxModels.Location = new System.Drawing.Point(12, 96);
			this.GroupBoxModels.Name = "GroupBoxModels";
			this.GroupBoxModels.Size = new System.Drawing.Size(456, 166);
			this.GroupBoxModels.TabIndex = 1;
			this.GroupBoxModels.TabStop = false;
			this.GroupBoxModels.Text = "Monitor models";
			// 
			// CheckBoxMonitor1
			// 
			this.CheckBoxMonitor1.Location = new System.Drawing.Point(12, 24);
			this.CheckBoxMonitor1.Name = "CheckBoxMonitor1";
			this.CheckBoxMonitor1.Size = new System.Drawing.Size(100, 20);
			this.CheckBoxMonitor1.TabIndex = 0;
			this.CheckBoxMonitor1.Text = "Monitor 1";
			this.CheckBoxMonitor1.CheckedChanged += new System.EventHandler(this.CheckBoxMonitor1_CheckedChanged);
			// 
			// ComboBoxMonitor1
			// 
			this.ComboBoxMonitor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxMonitor1.Enabled = false;
			this.ComboBoxMonitor1.Location = new System.Drawing.Point(118, 23);
			this.ComboBoxMonitor1.Name = "ComboBoxMonitor1";
			this.ComboBoxMonitor1.Size = new System.Drawing.Size(326, 21);
			this.ComboBoxMonitor1.TabIndex = 1;
			this.ComboBoxMonitor1.SelectedIndexChanged += new System.EventHandler(this.ComboBoxMonitorX_SelectedIndexChanged);
			// 
			// CheckBoxMonitor2
			// 
			this.CheckBoxMonitor2.Location = new System.Drawing.Point(12, 51);
			this.CheckBoxMonitor2.Name = "CheckBoxMonitor2";
			this.CheckBoxMonitor2.Size = new System.Drawing.Size(100, 20);
			this.CheckBoxMonitor2.TabIndex = 2;
			this.CheckBoxMonitor2.Text = "Monitor 2";
			this.CheckBoxMonitor2.CheckedChanged += new System.EventHandler(this.CheckBoxMonitor2_CheckedChanged);
			// 
			// ComboBoxMonitor2
			// 
			this.ComboBoxMonitor2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxMonitor2.Enabled = false;
			this.ComboBoxMonitor2.Location = new System.Drawing.Point(118, 50);
			this.ComboBoxMonitor2.Name = "ComboBoxMonitor2";
			this.ComboBoxMonitor2.Size = new System.Drawing.Size(326, 21);
			this.ComboBoxMonitor2.TabIndex = 3;
			this.ComboBoxMonitor2.SelectedIndexChanged += new System.EventHandler(this.ComboBoxMonitorX_SelectedIndexChanged);
			// 
			// CheckBoxMonitor3
			// 
			this.CheckBoxMonitor3.Location = new System.Drawing.Point(12, 78);
			this.CheckBoxMonitor3.Name = "CheckBoxMonitor3";
			this.CheckBoxMonitor3.Size = new System.Drawing.Size(100, 20);
			this.CheckBoxMonitor3.TabIndex = 4;
			this.CheckBoxMonitor3.Text = "Monitor 3";
			this.CheckBoxMonitor3.CheckedChanged += new System.EventHandler(this.CheckBoxMonitor3_CheckedChanged);
			// 
			// ComboBoxMonitor3
			// 
			this.ComboBoxMonitor3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxMonitor3.Enabled = false;
			this.ComboBoxMonitor3.Location = new System.Drawing.Point(118, 77);
			this.ComboBoxMonitor3.Name = "ComboBoxMonitor3";
			this.ComboBoxMonitor3.Size = new System.Drawing.Size(326, 21);
			this.ComboBoxMonitor3.TabIndex = 5;
			this.ComboBoxMonitor3.SelectedIndexChanged += new System.EventHandler(this.ComboBoxMonitorX_SelectedIndexChanged);
			// 
			// CheckBoxMonitorSurround
			// 
			this.CheckBoxMonitorSurround.Location = new System.Drawing.Point(12, 105);
			this.CheckBoxMonitorSurround.Name = "CheckBoxMonitorSurround";
			this.CheckBoxMonitorSurround.Size = new System.Drawing.Size(100, 20);
			this.CheckBoxMonitorSurround.TabIndex = 6;
			this.CheckBoxMonitorSurround.Text = "Surround";
			this.CheckBoxMonitorSurround.CheckedChanged += new System.EventHandler(this.CheckBoxMonitorSurround_CheckedChanged);
			// 
			// ComboBoxMonitorSurround
			// 
			this.ComboBoxMonitorSurround.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxMonitorSurround.Enabled = false;
			this.ComboBoxMonitorSurround.Location = new System.Drawing.Point(118, 104);
			this.ComboBoxMonitorSurround.Name = "ComboBoxMonitorSurround";
			this.ComboBoxMonitorSurround.Size = new System.Drawing.Size(326, 21);
			this.ComboBoxMonitorSurround.TabIndex = 7;
			this.ComboBoxMonitorSurround.SelectedIndexChanged += new System.EventHandler(this.ComboBoxMonitorX_SelectedIndexChanged);
			// 
			// LabelDefaultMode
			// 
			this.LabelDefaultMode.Enabled = false;
			this.LabelDefaultMode.Location = new System.Drawing.Point(12, 137);
			this.LabelDefaultMode.Name = "LabelDefaultMode";
			this.LabelDefaultMode.Size = new System.Drawing.Size(100, 16);
			this.LabelDefaultMode.TabIndex = 8;
			this.LabelDefaultMode.Text = "Default mode:";
			// 
			// ComboBoxDefaultMode
			// 
			this.ComboBoxDefaultMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxDefaultMode.Enabled = false;
			this.ComboBoxDefaultMode.Location = new System.Drawing.Point(118, 134);
			this.ComboBoxDefaultMode.Name = "ComboBoxDefaultMode";
			this.ComboBoxDefaultMode.Size = new System.Drawing.Size(160, 21);
			this.ComboBoxDefaultMode.TabIndex = 9;
			// 
			// ImageLinkOk
			// 
			this.ImageLinkOk.Enabled = false;
			this.ImageLinkOk.Location = new System.Drawing.Point(356, 274);
			this.ImageLinkOk.Name = "ImageLinkOk";
			this.ImageLinkOk.Size = new System.Drawing.Size(40, 23);
			this.ImageLinkOk.TabIndex = 2;
			this.ImageLinkOk.Text = "OK";
			this.ImageLinkOk.Click += new System.EventHandler(this.ImageLinkOk_Click);
			// 
			// ImageLinkCancel
			// 
			this.ImageLinkCancel.Location = new System.Drawing.Point(408, 274);
			this.ImageLinkCancel.Name = "ImageLinkCancel";
			this.ImageLinkCancel.Size = new System.Drawing.Size(60, 23);
			this.ImageLinkCancel.TabIndex = 3;
			this.ImageLinkCancel.Text = "Cancel";
			this.ImageLinkCancel.Click += new System.EventHandler(this.ImageLinkCancel_Click);
			// 
			// FormModifySetup
			// 
			this.ClientSize = new System.Drawing.Size(480, 309);
			this.Controls.Add(this.GroupBoxFolder);
			this.Controls.Add(this.GroupBoxModels);
			this.Controls.Add(this.ImageLinkOk);
			this.Controls.Add(this.ImageLinkCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormModifySetup";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Modify Setup";
			this.GroupBoxFolder.ResumeLayout(false);
			this.GroupBoxFolder.PerformLayout();
			this.GroupBoxModels.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
