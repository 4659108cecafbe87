namespace MonitorManager
{
	public partial class FormApplyModel
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.LabelDescription = new System.Windows.Forms.Label();
			this.ComboBoxAdapter = new System.Windows.Forms.ComboBox();
			this.CheckBoxMonitor1 = new System.Windows.Forms.CheckBox();
			this.CheckBoxMonitor2 = new System.Windows.Forms.CheckBox();
			this.CheckBoxMonitor3 = new System.Windows.Forms.CheckBox();
			this.CheckBoxMonitorSurround = new System.Windows.Forms.CheckBox();
			this.ImageLinkOk = new Matrox.Controls.ImageLink();
			this.ImageLinkCancel = new Matrox.Controls.ImageLink();
			this.SuspendLayout();
			// 
			// LabelDescription
			// 
			this.LabelDescription.Location = new System.Drawing.Point(12, 9);
			this.LabelDescription.Name = "LabelDescription";
			this.LabelDescription.Size = new System.Drawing.Size(336, 32);
			this.LabelDescription.TabIndex = 0;
			this.LabelDescription.Text = "Choose the adapter and the outputs to which the profile of the selected model is applied.";
			// 
			// ComboBoxAdapter
			// 
			this.ComboBoxAdapter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxAdapter.Location = new System.Drawing.Point(12, 48);
			this.ComboBoxAdapter.Name = "ComboBoxAdapter";
			this.ComboBoxAdapter.Size = new System.Drawing.Size(336, 21);
			this.ComboBoxAdapter.TabIndex = 1;
			// 
			// CheckBoxMonitor1
			// 
			this.CheckBoxMonitor1.Checked = true;
			this.CheckBoxMonitor1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheckBoxMonitor1.Location = new System.Drawing.Point(12, 80);
			this.CheckBoxMonitor1.Name = "CheckBoxMonitor1";
			this.CheckBoxMonitor1.Size = new System.Drawing.Size(160, 20);
			this.CheckBoxMonitor1.TabIndex = 2;
			this.CheckBoxMonitor1.Text = "Monitor 1";
			this.CheckBoxMonitor1.CheckedChanged += new System.EventHandler(this.CheckBoxMonitors_CheckedChanged);
			// 
			// CheckBoxMonitor2
			// 
			this.CheckBoxMonitor2.Location = new System.Drawing.Point(12, 104);
			this.CheckBoxMonitor2.Name = "CheckBoxMonitor2";
			this.CheckBoxMonitor2.Size = new System.Drawing.Size(160, 20);
			this.CheckBoxMonitor2.TabIndex = 3;
			this.CheckBoxMonitor2.Text = "Monitor 2";
			this.CheckBoxMonitor2.CheckedChanged += new System.EventHandler(this.CheckBoxMonitors_CheckedChanged);
			// 
			// CheckBoxMonitor3
			// 
			this.CheckBoxMonitor3.Location = new System.Drawing.Point(188, 80);
			this.CheckBoxMonitor3.Name = "CheckBoxMonitor3";
			this.CheckBoxMonitor3.Size = new System.Drawing.Size(160, 20);
			this.CheckBoxMonitor3.TabIndex = 4;
			this.CheckBoxMonitor3.Text = "Monitor 3";
			this.CheckBoxMonitor3.CheckedChanged += new System.EventHandler(this.CheckBoxMonitors_CheckedChanged);
			// 
			// CheckBoxMonitorSurround
			// 
			this.CheckBoxMonitorSurround.Location = new System.Drawing.Point(188, 104);
			this.CheckBoxMonitorSurround.Name = "CheckBoxMonitorSurround";
			this.CheckBoxMonitorSurround.Size = new System.Drawing.Size(160, 20);
			this.CheckBoxMonitorSurround.TabIndex = 5;
			this.CheckBoxMonitorSurround.Text = "Surround";
			this.CheckBoxMonitorSurround.CheckedChanged += new System.EventHandler(this.CheckBoxMonitors_CheckedChanged);
			// 
			// ImageLinkOk
			// 
			this.ImageLinkOk.Location = new System.Drawing.Point(236, 138);
			this.ImageLinkOk.Name = "ImageLinkOk";
			this.ImageLinkOk.Size = new System.Drawing.Size(40, 23);
			this.ImageLinkOk.TabIndex = 6;
			this.ImageLinkOk.Text = "OK";
			this.ImageLinkOk.Click += new System.EventHandler(this.ImageLinkOk_Click);
			// 
			// ImageLinkCancel
			// 
			this.ImageLinkCancel.Location = new System.Drawing.Point(288, 138);
			this.ImageLinkCancel.Name = "ImageLinkCancel";
			this.ImageLinkCancel.Size = new System.Drawing.Size(60, 23);
			this.ImageLinkCancel.TabIndex = 7;
			this.ImageLinkCancel.Text = "Cancel";
			this.ImageLinkCancel.Click += new System.EventHandler(this.ImageLinkCancel_Click);
			// 
			// FormApplyModel
			// 
			this.ClientSize = new System.Drawing.Size(360, 173);
			this.Controls.Add(this.LabelDescription);
			this.Controls.Add(this.ComboBoxAdapter);
			this.Controls.Add(this.CheckBoxMonitor1);
			this.Controls.Add(this.CheckBoxMonitor2);
			this.Controls.Add(this.CheckBoxMonitor3);
			this.Controls.Add(this.CheckBoxMonitorSurround);
			this.Controls.Add(this.ImageLinkOk);
			this.Controls.Add(this.ImageLinkCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormApplyModel";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Apply Model";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
