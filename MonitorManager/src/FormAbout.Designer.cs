namespace MonitorManager
{
	public partial class FormAbout
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.LabelProductName = new System.Windows.Forms.Label();
			this.LabelVersion = new System.Windows.Forms.Label();
			this.ImageLinkOk = new Matrox.Controls.ImageLink();
			this.SuspendLayout();
			// 
			// LabelProductName
			// 
			this.LabelProductName.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelProductName.Location = new System.Drawing.Point(12, 12);
			this.LabelProductName.Name = "LabelProductName";
			this.LabelProductName.Size = new System.Drawing.Size(256, 24);
			this.LabelProductName.TabIndex = 0;
			this.LabelProductName.Text = "Monitor Manager";
			// 
			// LabelVersion
			// 
			this.LabelVersion.Location = new System.Drawing.Point(12, 42);
			this.LabelVersion.Name = "LabelVersion";
			this.LabelVersion.Size = new System.Drawing.Size(256, 16);
			this.LabelVersion.TabIndex = 1;
			this.LabelVersion.Text = "Version";
			// 
			// ImageLinkOk
			// 
			this.ImageLinkOk.Location = new System.Drawing.Point(228, 70);
			this.ImageLinkOk.Name = "ImageLinkOk";
			this.ImageLinkOk.Size = new System.Drawing.Size(40, 23);
			this.ImageLinkOk.TabIndex = 2;
			this.ImageLinkOk.Text = "OK";
			this.ImageLinkOk.Click += new System.EventHandler(this.ImageLinkOk_Click);
			// 
			// FormAbout
			// 
			this.ClientSize = new System.Drawing.Size(280, 105);
			this.Controls.Add(this.LabelProductName);
			this.Controls.Add(this.LabelVersion);
			this.Controls.Add(this.ImageLinkOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About Monitor Manager";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
