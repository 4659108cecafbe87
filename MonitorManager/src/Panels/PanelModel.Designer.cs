namespace MonitorManager.Panels
{
    public partial class PanelModel
    {
        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelModelTasks = new System.Windows.Forms.Label();
            this.ImageLinkAddMode = new Matrox.Controls.ImageLink();
            this.ImageLinkRenameModel = new Matrox.Controls.ImageLink();
            this.ImageLinkRemoveModel = new Matrox.Controls.ImageLink();
            this.ImageLinkRemoveAllModes = new Matrox.Controls.ImageLink();
            this.ImageLinkApplyMonitor = new Matrox.Controls.ImageLink();
            this.LabelModelProperties = new System.Windows.Forms.Label();
            this.CheckBoxHideUnspecifiedModes = new System.Windows.Forms.CheckBox();
            this.LabelMonitorTypeTitle = new System.Windows.Forms.Label();
            this.ComboBoxMonitorType = new System.Windows.Forms.ComboBox();
            this.LabelDigitalFormatTitle = new System.Windows.Forms.Label();
            this.ComboBoxDigitalFormat = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // LabelModelTasks
            // 
            this.LabelModelTasks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.LabelModelTasks.Location = new System.Drawing.Point(8, 8);
            this.LabelModelTasks.Name = "LabelModelTasks";
            this.LabelModelTasks.Size = new System.Drawing.Size(300, 20);
            this.LabelModelTasks.TabIndex = 0;
            this.LabelModelTasks.Text = "Model tasks";
            this.LabelModelTasks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ImageLinkAddMode
            // 
            this.ImageLinkAddMode.Location = new System.Drawing.Point(16, 32);
            this.ImageLinkAddMode.Name = "ImageLinkAddMode";
            this.ImageLinkAddMode.Size = new System.Drawing.Size(300, 20);
            this.ImageLinkAddMode.TabIndex = 1;
            this.ImageLinkAddMode.Text = "Add a mode";
            // 
            // ImageLinkRenameModel
            // 
            this.ImageLinkRenameModel.Location = new System.Drawing.Point(16, 56);
            this.ImageLinkRenameModel.Name = "ImageLinkRenameModel";
            this.ImageLinkRenameModel.Size = new System.Drawing.Size(300, 20);
            this.ImageLinkRenameModel.TabIndex = 2;
            this.ImageLinkRenameModel.Text = "Rename this model";
            // 
            // ImageLinkRemoveModel
            // 
            this.ImageLinkRemoveModel.Location = new System.Drawing.Point(16, 80);
            this.ImageLinkRemoveModel.Name = "ImageLinkRemoveModel";
            this.ImageLinkRemoveModel.Size = new System.Drawing.Size(300, 20);
            this.ImageLinkRemoveModel.TabIndex = 3;
            this.ImageLinkRemoveModel.Text = "Remove this model";
            // 
            // ImageLinkRemoveAllModes
            // 
            this.ImageLinkRemoveAllModes.Location = new System.Drawing.Point(16, 104);
            this.ImageLinkRemoveAllModes.Name = "ImageLinkRemoveAllModes";
            this.ImageLinkRemoveAllModes.Size = new System.Drawing.Size(300, 20);
            this.ImageLinkRemoveAllModes.TabIndex = 4;
            this.ImageLinkRemoveAllModes.Text = "Remove all modes";
            // 
            // ImageLinkApplyMonitor
            // 
            this.ImageLinkApplyMonitor.Location = new System.Drawing.Point(16, 128);
            this.ImageLinkApplyMonitor.Name = "ImageLinkApplyMonitor";
            this.ImageLinkApplyMonitor.Size = new System.Drawing.Size(300, 20);
            this.ImageLinkApplyMonitor.TabIndex = 5;
            this.ImageLinkApplyMonitor.Text = "Apply this model to a display...";
            // 
            // LabelModelProperties
            // 
            this.LabelModelProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.LabelModelProperties.Location = new System.Drawing.Point(8, 164);
            this.LabelModelProperties.Name = "LabelModelProperties";
            this.LabelModelProperties.Size = new System.Drawing.Size(300, 20);
            this.LabelModelProperties.TabIndex = 6;
            this.LabelModelProperties.Text = "Model properties";
            this.LabelModelProperties.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CheckBoxHideUnspecifiedModes
            // 
            this.CheckBoxHideUnspecifiedModes.Location = new System.Drawing.Point(16, 190);
            this.CheckBoxHideUnspecifiedModes.Name = "CheckBoxHideUnspecifiedModes";
            this.CheckBoxHideUnspecifiedModes.Size = new System.Drawing.Size(400, 20);
            this.CheckBoxHideUnspecifiedModes.TabIndex = 7;
            this.CheckBoxHideUnspecifiedModes.Text = "Hide the modes this model does not list";
            this.CheckBoxHideUnspecifiedModes.CheckedChanged += new System.EventHandler(this.CheckBoxHideUnspecifiedModes_CheckedChanged);
            // 
            // LabelMonitorTypeTitle
            // 
            this.LabelMonitorTypeTitle.Location = new System.Drawing.Point(16, 218);
            this.LabelMonitorTypeTitle.Name = "LabelMonitorTypeTitle";
            this.LabelMonitorTypeTitle.Size = new System.Drawing.Size(140, 21);
            this.LabelMonitorTypeTitle.TabIndex = 8;
            this.LabelMonitorTypeTitle.Text = "Monitor type:";
            this.LabelMonitorTypeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ComboBoxMonitorType
            // 
            this.ComboBoxMonitorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxMonitorType.Items.AddRange(new object[] {
                "Automatic",
                "Digital",
                "Analog",
                "Analog and digital",
                "TV"});
            this.ComboBoxMonitorType.Location = new System.Drawing.Point(160, 218);
            this.ComboBoxMonitorType.Name = "ComboBoxMonitorType";
            this.ComboBoxMonitorType.Size = new System.Drawing.Size(280, 21);
            this.ComboBoxMonitorType.TabIndex = 9;
            this.ComboBoxMonitorType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxMonitorType_SelectedIndexChanged);
            // 
            // LabelDigitalFormatTitle
            // 
            this.LabelDigitalFormatTitle.Location = new System.Drawing.Point(16, 246);
            this.LabelDigitalFormatTitle.Name = "LabelDigitalFormatTitle";
            this.LabelDigitalFormatTitle.Size = new System.Drawing.Size(140, 21);
            this.LabelDigitalFormatTitle.TabIndex = 10;
            this.LabelDigitalFormatTitle.Text = "Digital signal format:";
            this.LabelDigitalFormatTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ComboBoxDigitalFormat
            // 
            this.ComboBoxDigitalFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDigitalFormat.Items.AddRange(new object[] {
                "Automatic",
                "Standard, 8 bits per channel",
                "Standard, 8 bits per channel, dual link",
                "Standard, 10 bits per channel, dual link",
                "Grayscale, 8 bits per channel, packed pixels A",
                "Grayscale, 8 bits per channel, packed pixels B",
                "Grayscale, 8 bits per channel, packed pixels C",
                "Grayscale, 10 bits per channel, packed pixels A",
                "Grayscale, 10 bits per channel, packed pixels B",
                "Grayscale, 10 bits per channel, packed pixels C"});
            this.ComboBoxDigitalFormat.Location = new System.Drawing.Point(160, 246);
            this.ComboBoxDigitalFormat.Name = "ComboBoxDigitalFormat";
            this.ComboBoxDigitalFormat.Size = new System.Drawing.Size(280, 21);
            this.ComboBoxDigitalFormat.TabIndex = 11;
            this.ComboBoxDigitalFormat.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDigitalFormat_SelectedIndexChanged);
            // 
            // PanelModel
            // 
            this.Controls.Add(this.ComboBoxDigitalFormat);
            this.Controls.Add(this.LabelDigitalFormatTitle);
            this.Controls.Add(this.ComboBoxMonitorType);
            this.Controls.Add(this.LabelMonitorTypeTitle);
            this.Controls.Add(this.CheckBoxHideUnspecifiedModes);
            this.Controls.Add(this.LabelModelProperties);
            this.Controls.Add(this.ImageLinkApplyMonitor);
            this.Controls.Add(this.ImageLinkRemoveAllModes);
            this.Controls.Add(this.ImageLinkRemoveModel);
            this.Controls.Add(this.ImageLinkRenameModel);
            this.Controls.Add(this.ImageLinkAddMode);
            this.Controls.Add(this.LabelModelTasks);
            this.Name = "PanelModel";
            this.Size = new System.Drawing.Size(620, 560);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
