namespace MonitorManager
{
	public partial class FormImportConflict
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.LabelAlreadyExistDescription = new System.Windows.Forms.Label();
			this.LabelItem = new System.Windows.Forms.Label();
			this.LabelQuestion = new System.Windows.Forms.Label();
			this.CheckBoxApplyToAll = new System.Windows.Forms.CheckBox();
			this.ImageLinkReplace = new Matrox.Controls.ImageLink();
			this.ImageLinkCombine = new Matrox.Controls.ImageLink();
			this.ImageLinkSkip = new Matrox.Controls.ImageLink();
			this.ImageLinkAbort = new Matrox.Controls.ImageLink();
			this.SuspendLayout();
			// 
			// LabelAlreadyExistDescription
			// 
			this.LabelAlreadyExistDescription.Location = new System.Drawing.Point(12, 12);
			this.LabelAlreadyExistDescription.Name = "LabelAlreadyExistDescription";
			this.LabelAlreadyExistDescription.Size = new System.Drawing.Size(360, 16);
			this.LabelAlreadyExistDescription.TabIndex = 0;
			this.LabelAlreadyExistDescription.Text = "A manufacturer with this name already exists:";
			// 
			// LabelItem
			// 
			this.LabelItem.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelItem.Location = new System.Drawing.Point(24, 32);
			this.LabelItem.Name = "LabelItem";
			this.LabelItem.Size = new System.Drawing.Size(348, 16);
			this.LabelItem.TabIndex = 1;
			// 
			// LabelQuestion
			// 
			this.LabelQuestion.Location = new System.Drawing.Point(12, 60);
			this.LabelQuestion.Name = "LabelQuestion";
			this.LabelQuestion.Size = new System.Drawing.Size(360, 16);
			this.LabelQuestion.TabIndex = 2;
			this.LabelQuestion.Text = "What do you want to do?";
			// 
			// CheckBoxApplyToAll
			// 
			this.CheckBoxApplyToAll.Location = new System.Drawing.Point(12, 84);
			this.CheckBoxApplyToAll.Name = "CheckBoxApplyToAll";
			this.CheckBoxApplyToAll.Size = new System.Drawing.Size(240, 20);
			this.CheckBoxApplyToAll.TabIndex = 3;
			this.CheckBoxApplyToAll.Text = "Apply to all conflicts";
			this.CheckBoxApplyToAll.CheckedChanged += new System.EventHandler(this.CheckBoxApplyToAll_CheckedChanged);
			// 
			// ImageLinkReplace
			// 
			this.ImageLinkReplace.Location = new System.Drawing.Point(12, 116);
			this.ImageLinkReplace.Name = "ImageLinkReplace";
			this.ImageLinkReplace.Size = new System.Drawing.Size(84, 23);
			this.ImageLinkReplace.TabIndex = 4;
			this.ImageLinkReplace.Text = "Replace";
			this.ImageLinkReplace.Click += new System.EventHandler(this.ImageLinkReplace_Click);
			// 
			// ImageLinkCombine
			// 
			this.ImageLinkCombine.Location = new System.Drawing.Point(104, 116);
			this.ImageLinkCombine.Name = "ImageLinkCombine";
			this.ImageLinkCombine.Size = new System.Drawing.Size(84, 23);
			this.ImageLinkCombine.TabIndex = 5;
			this.ImageLinkCombine.Text = "Combine";
			this.ImageLinkCombine.Click += new System.EventHandler(this.ImageLinkCombine_Click);
			// 
			// ImageLinkSkip
			// 
			this.ImageLinkSkip.Location = new System.Drawing.Point(196, 116);
			this.ImageLinkSkip.Name = "ImageLinkSkip";
			this.ImageLinkSkip.Size = new System.Drawing.Size(84, 23);
			this.ImageLinkSkip.TabIndex = 6;
			this.ImageLinkSkip.Text = "Skip";
			this.ImageLinkSkip.Click += new System.EventHandler(this.ImageLinkSkip_Click);
			// 
			// ImageLinkAbort
			// 
			this.ImageLinkAbort.Location = new System.Drawing.Point(288, 116);
			this.ImageLinkAbort.Name = "ImageLinkAbort";
			this.ImageLinkAbort.Size = new System.Drawing.Size(84, 23);
			this.ImageLinkAbort.TabIndex = 7;
			this.ImageLinkAbort.Text = "Abort";
			this.ImageLinkAbort.Click += new System.EventHandler(this.ImageLinkAbort_Click);
			// 
			// FormImportConflict
			// 
			this.ClientSize = new System.Drawing.Size(384, 151);
			this.Controls.Add(this.LabelAlreadyExistDescription);
			this.Controls.Add(this.LabelItem);
			this.Controls.Add(this.LabelQuestion);
			this.Controls.Add(this.CheckBoxApplyToAll);
			this.Controls.Add(this.ImageLinkReplace);
			this.Controls.Add(this.ImageLinkCombine);
			this.Controls.Add(this.ImageLinkSkip);
			this.Controls.Add(this.ImageLinkAbort);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormImportConflict";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import Conflict";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
