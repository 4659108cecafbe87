namespace MonitorManager
{
	public partial class FormAddMode
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.LabelWidth = new System.Windows.Forms.Label();
			this.NumericUpDownWidth = new System.Windows.Forms.NumericUpDown();
			this.LabelHeight = new System.Windows.Forms.Label();
			this.NumericUpDownHeight = new System.Windows.Forms.NumericUpDown();
			this.ImageLinkOk = new Matrox.Controls.ImageLink();
			this.ImageLinkCancel = new Matrox.Controls.ImageLink();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownHeight)).BeginInit();
			this.SuspendLayout();
			// 
			// LabelWidth
			// 
			this.LabelWidth.Location = new System.Drawing.Point(12, 15);
			this.LabelWidth.Name = "LabelWidth";
			this.LabelWidth.Size = new System.Drawing.Size(90, 16);
			this.LabelWidth.TabIndex = 0;
			this.LabelWidth.Text = "Width (pixels):";
			// 
			// NumericUpDownWidth
			// 
			this.NumericUpDownWidth.Location = new System.Drawing.Point(108, 12);
			this.NumericUpDownWidth.Maximum = new decimal(new int[] {
			4096,
			0,
			0,
			0});
			this.NumericUpDownWidth.Minimum = new decimal(new int[] {
			320,
			0,
			0,
			0});
			this.NumericUpDownWidth.Name = "NumericUpDownWidth";
			this.NumericUpDownWidth.Size = new System.Drawing.Size(90, 20);
			this.NumericUpDownWidth.TabIndex = 1;
			this.NumericUpDownWidth.Value = new decimal(new int[] {
			1024,
			0,
			0,
			0});
			// 
			// LabelHeight
			// 
			this.LabelHeight.Location = new System.Drawing.Point(12, 41);
			this.LabelHeight.Name = "LabelHeight";
			this.LabelHeight.Size = new System.Drawing.Size(90, 16);
			this.LabelHeight.TabIndex = 2;
			this.LabelHeight.Text = "Height (pixels):";
			// 
			// NumericUpDownHeight
			// 
			this.NumericUpDownHeight.Location = new System.Drawing.Point(108, 38);
			this.NumericUpDownHeight.Maximum = new decimal(new int[] {
			4096,
			0,
			0,
			0});
			this.NumericUpDownHeight.Minimum = new decimal(new int[] {
			200,
			0,
			0,
			0});
			this.NumericUpDownHeight.Name = "NumericUpDownHeight";
			this.NumericUpDownHeight.Size = new System.Drawing.Size(90, 20);
			this.NumericUpDownHeight.TabIndex = 3;
			this.NumericUpDownHeight.Value = new decimal(new int[] {
			768,
			0,
			0,
			0});
			// 
			// ImageLinkOk
			// 
			this.ImageLinkOk.Location = new System.Drawing.Point(86, 72);
			this.ImageLinkOk.Name = "ImageLinkOk";
			this.ImageLinkOk.Size = new System.Drawing.Size(40, 23);
			this.ImageLinkOk.TabIndex = 4;
			this.ImageLinkOk.Text = "OK";
			this.ImageLinkOk.Click += new System.EventHandler(this.ImageLinkOk_Click);
			// 
			// ImageLinkCancel
			// 
			this.ImageLinkCancel.Location = new System.Drawing.Point(138, 72);
			this.ImageLinkCancel.Name = "ImageLinkCancel";
			this.ImageLinkCancel.Size = new System.Drawing.Size(60, 23);
			this.ImageLinkCancel.TabIndex = 5;
			this.ImageLinkCancel.Text = "Cancel";
			this.ImageLinkCancel.Click += new System.EventHandler(this.ImageLinkCancel_Click);
			// 
			// FormAddMode
			// 
			this.ClientSize = new System.Drawing.Size(210, 107);
			this.Controls.Add(this.LabelWidth);
			this.Controls.Add(this.NumericUpDownWidth);
			this.Controls.Add(this.LabelHeight);
			this.Controls.Add(this.NumericUpDownHeight);
			this.Controls.Add(this.ImageLinkOk);
			this.Controls.Add(this.ImageLinkCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAddMode";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Mode";
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownHeight)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
