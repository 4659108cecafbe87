namespace MonitorManager.Panels
{
    public partial class PanelManufacturer
    {
        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelManufacturerTasks = new System.Windows.Forms.Label();
            this.ImageLinkAddModel = new Matrox.Controls.ImageLink();
            this.ImageLinkRenameManufacturer = new Matrox.Controls.ImageLink();
            this.ImageLinkRemoveManufacturer = new Matrox.Controls.ImageLink();
            this.ImageLinkRemoveAllModels = new Matrox.Controls.ImageLink();
            this.SuspendLayout();
            // 
            // LabelManufacturerTasks
            // 
            this.LabelManufacturerTasks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.LabelManufacturerTasks.Location = new System.Drawing.Point(8, 8);
            this.LabelManufacturerTasks.Name = "LabelManufacturerTasks";
            this.LabelManufacturerTasks.Size = new System.Drawing.Size(300, 20);
            this.LabelManufacturerTasks.TabIndex = 0;
            this.LabelManufacturerTasks.Text = "Manufacturer tasks";
            this.LabelManufacturerTasks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ImageLinkAddModel
            // 
            this.ImageLinkAddModel.Location = new System.Drawing.Point(16, 32);
            this.ImageLinkAddModel.Name = "ImageLinkAddModel";
            this.ImageLinkAddModel.Size = new System.Drawing.Size(300, 20);
            this.ImageLinkAddModel.TabIndex = 1;
            this.ImageLinkAddModel.Text = "Add a model";
            // 
            // ImageLinkRenameManufacturer
            // 
            this.ImageLinkRenameManufacturer.Location = new System.Drawing.Point(16, 56);
            this.ImageLinkRenameManufacturer.Name = "ImageLinkRenameManufacturer";
            this.ImageLinkRenameManufacturer.Size = new System.Drawing.Size(300, 20);
            this.ImageLinkRenameManufacturer.TabIndex = 2;
            this.ImageLinkRenameManufacturer.Text = "Rename this manufacturer";
            // 
            // ImageLinkRemoveManufacturer
            // 
            this.ImageLinkRemoveManufacturer.Location = new System.Drawing.Point(16, 80);
            this.ImageLinkRemoveManufacturer.Name = "ImageLinkRemoveManufacturer";
            this.ImageLinkRemoveManufacturer.Size = new System.Drawing.Size(300, 20);
            this.ImageLinkRemoveManufacturer.TabIndex = 3;
            this.ImageLinkRemoveManufacturer.Text = "Remove this manufacturer";
            // 
            // ImageLinkRemoveAllModels
            // 
            this.ImageLinkRemoveAllModels.Location = new System.Drawing.Point(16, 104);
            this.ImageLinkRemoveAllModels.Name = "ImageLinkRemoveAllModels";
            this.ImageLinkRemoveAllModels.Size = new System.Drawing.Size(300, 20);
            this.ImageLinkRemoveAllModels.TabIndex = 4;
            this.ImageLinkRemoveAllModels.Text = "Remove all models";
            // 
            // PanelManufacturer
            // 
            this.Controls.Add(this.ImageLinkRemoveAllModels);
            this.Controls.Add(this.ImageLinkRemoveManufacturer);
            this.Controls.Add(this.ImageLinkRenameManufacturer);
            this.Controls.Add(this.ImageLinkAddModel);
            this.Controls.Add(this.LabelManufacturerTasks);
            this.Name = "PanelManufacturer";
            this.Size = new System.Drawing.Size(620, 560);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
