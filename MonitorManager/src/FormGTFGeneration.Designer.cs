namespace MonitorManager
{
	public partial class FormGTFGeneration
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.LabelRefreshRateTitle = new System.Windows.Forms.Label();
			this.NumericUpDownRefreshRate = new System.Windows.Forms.NumericUpDown();
			this.ImageLinkGenerate = new Matrox.Controls.ImageLink();
			this.ImageLinkCancel = new Matrox.Controls.ImageLink();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownRefreshRate)).BeginInit();
			this.SuspendLayout();
			// 
			// LabelRefreshRateTitle
			// 
			this.LabelRefreshRateTitle.Location = new System.Drawing.Point(12, 15);
			this.LabelRefreshRateTitle.Name = "LabelRefreshRateTitle";
			this.LabelRefreshRateTitle.Size = new System.Drawing.Size(150, 16);
			this.LabelRefreshRateTitle.TabIndex = 0;
			this.LabelRefreshRateTitle.Text = "Vertical refresh rate (Hz):";
			// 
			// NumericUpDownRefreshRate
			// 
			this.NumericUpDownRefreshRate.DecimalPlaces = 1;
			this.NumericUpDownRefreshRate.Location = new System.Drawing.Point(168, 12);
			this.NumericUpDownRefreshRate.Maximum = new decimal(new int[] {
			200,
			0,
			0,
			0});
			this.NumericUpDownRefreshRate.Minimum = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.NumericUpDownRefreshRate.Name = "NumericUpDownRefreshRate";
			this.NumericUpDownRefreshRate.Size = new System.Drawing.Size(80, 20);
			this.NumericUpDownRefreshRate.TabIndex = 1;
			this.NumericUpDownRefreshRate.Value = new decimal(new int[] {
			60,
			0,
			0,
			0});
			this.NumericUpDownRefreshRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NumericUpDownRefreshRate_KeyDown);
			// 
			// ImageLinkGenerate
			// 
			this.ImageLinkGenerate.Location = new System.Drawing.Point(101, 48);
			this.ImageLinkGenerate.Name = "ImageLinkGenerate";
			this.ImageLinkGenerate.Size = new System.Drawing.Size(75, 23);
			this.ImageLinkGenerate.TabIndex = 2;
			this.ImageLinkGenerate.Text = "Generate";
			this.ImageLinkGenerate.Click += new System.EventHandler(this.ImageLinkGenerate_Click);
			// 
			// ImageLinkCancel
			// 
			this.ImageLinkCancel.Location = new System.Drawing.Point(188, 48);
			this.ImageLinkCancel.Name = "ImageLinkCancel";
			this.ImageLinkCancel.Size = new System.Drawing.Size(60, 23);
			this.ImageLinkCancel.TabIndex = 3;
			this.ImageLinkCancel.Text = "Cancel";
			this.ImageLinkCancel.Click += new System.EventHandler(this.ImageLinkCancel_Click);
			// 
			// FormGTFGeneration
			// 
			this.ClientSize = new System.Drawing.Size(260, 83);
			this.Controls.Add(this.LabelRefreshRateTitle);
			this.Controls.Add(this.NumericUpDownRefreshRate);
			this.Controls.Add(this.ImageLinkGenerate);
			this.Controls.Add(this.ImageLinkCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormGTFGeneration";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Generate GTF Timings";
			this.VisibleChanged += new System.EventHandler(this.FormGTFGeneration_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownRefreshRate)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
