namespace MonitorManager
{
	public partial class FormDisclaimer
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.LabelDisclaimer = new System.Windows.Forms.Label();
			this.TextBoxDisclaimer = new System.Windows.Forms.TextBox();
			this.CheckBoxShowOnStartup = new System.Windows.Forms.CheckBox();
			this.ImageLinkOk = new Matrox.Controls.ImageLink();
			this.SuspendLayout();
			// 
			// LabelDisclaimer
			// 
			this.LabelDisclaimer.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelDisclaimer.Location = new System.Drawing.Point(12, 9);
			this.LabelDisclaimer.Name = "LabelDisclaimer";
			this.LabelDisclaimer.Size = new System.Drawing.Size(416, 20);
			this.LabelDisclaimer.TabIndex = 0;
			this.LabelDisclaimer.Text = "Use at your own risk";
			// 
			// TextBoxDisclaimer
			// 
			this.TextBoxDisclaimer.Location = new System.Drawing.Point(12, 34);
			this.TextBoxDisclaimer.Multiline = true;
			this.TextBoxDisclaimer.Name = "TextBoxDisclaimer";
			this.TextBoxDisclaimer.ReadOnly = true;
			this.TextBoxDisclaimer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TextBoxDisclaimer.Size = new System.Drawing.Size(416, 150);
			this.TextBoxDisclaimer.TabIndex = 2;
			this.TextBoxDisclaimer.Text = "This program changes the timings that the display adapter sends to your monitors.\r\n\r\n" +
				"A timing that a monitor does not support can leave its screen blank or unreadable, and can " +
				"damage the monitor or shorten its life.\r\n\r\n" +
				"Check each timing against the specifications of your monitor before you apply it. You apply " +
				"monitor timings at your own risk: no warranty is given, and no liability is accepted for any " +
				"damage or loss that results from their use.";
			// 
			// CheckBoxShowOnStartup
			// 
			this.CheckBoxShowOnStartup.Location = new System.Drawing.Point(12, 196);
			this.CheckBoxShowOnStartup.Name = "CheckBoxShowOnStartup";
			this.CheckBoxShowOnStartup.Size = new System.Drawing.Size(280, 20);
			this.CheckBoxShowOnStartup.TabIndex = 3;
			this.CheckBoxShowOnStartup.Text = "Show this disclaimer on startup";
			// 
			// ImageLinkOk
			// 
			this.ImageLinkOk.Location = new System.Drawing.Point(388, 194);
			this.ImageLinkOk.Name = "ImageLinkOk";
			this.ImageLinkOk.Size = new System.Drawing.Size(40, 23);
			this.ImageLinkOk.TabIndex = 1;
			this.ImageLinkOk.Text = "OK";
			this.ImageLinkOk.Click += new System.EventHandler(this.ImageLinkOk_Click);
			// 
			// FormDisclaimer
			// 
			this.ClientSize = new System.Drawing.Size(440, 229);
			this.Controls.Add(this.LabelDisclaimer);
			this.Controls.Add(this.TextBoxDisclaimer);
			this.Controls.Add(this.CheckBoxShowOnStartup);
			this.Controls.Add(this.ImageLinkOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDisclaimer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Disclaimer";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
