namespace MonitorManager.Panels
{
    public partial class PanelManufacturersCategory
    {
        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelManufacturersTasks = new System.Windows.Forms.Label();
            this.ImageLinkAddManufacturer = new Matrox.Controls.ImageLink();
            this.ImageLinkRemoveAllManufacturers = new Matrox.Controls.ImageLink();
            this.SuspendLayout();
            // 
            // LabelManufacturersTasks
            // 
            this.LabelManufacturersTasks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.LabelManufacturersTasks.Location = new System.Drawing.Point(8, 8);
            this.LabelManufacturersTasks.Name = "LabelManufacturersTasks";
            this.LabelManufacturersTasks.Size = new System.Drawing.Size(300, 20);
            this.LabelManufacturersTasks.TabIndex = 0;
            this.LabelManufacturersTasks.Text = "Manufacturer tasks";
            this.LabelManufacturersTasks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ImageLinkAddManufacturer
            // 
            this.ImageLinkAddManufacturer.Location = new System.Drawing.Point(16, 32);
            this.ImageLinkAddManufacturer.Name = "ImageLinkAddManufacturer";
            this.ImageLinkAddManufacturer.Size = new System.Drawing.Size(300, 20);
            this.ImageLinkAddManufacturer.TabIndex = 1;
            this.ImageLinkAddManufacturer.Text = "Add a manufacturer";
            // 
            // ImageLinkRemoveAllManufacturers
            // 
            this.ImageLinkRemoveAllManufacturers.Location = new System.Drawing.Point(16, 56);
            this.ImageLinkRemoveAllManufacturers.Name = "ImageLinkRemoveAllManufacturers";
            this.ImageLinkRemoveAllManufacturers.Size = new System.Drawing.Size(300, 20);
            this.ImageLinkRemoveAllManufacturers.TabIndex = 2;
            this.ImageLinkRemoveAllManufacturers.Text = "Remove all manufacturers";
            // 
            // PanelManufacturersCategory
            // 
            this.Controls.Add(this.ImageLinkRemoveAllManufacturers);
            this.Controls.Add(this.ImageLinkAddManufacturer);
            this.Controls.Add(this.LabelManufacturersTasks);
            this.Name = "PanelManufacturersCategory";
            this.Size = new System.Drawing.Size(620, 560);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
