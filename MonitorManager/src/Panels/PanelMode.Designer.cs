namespace MonitorManager.Panels
{
	public partial class PanelMode
	{
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.PanelModeTasks = new System.Windows.Forms.Panel();
			this.LabelModeTasks = new System.Windows.Forms.Label();
			this.ImageLinkRemoveMode = new Matrox.Controls.ImageLink();
			this.PanelModeDetails = new System.Windows.Forms.Panel();
			this.LabelModeProperties = new System.Windows.Forms.Label();
			this.LabelWidthTitle = new System.Windows.Forms.Label();
			this.NumericUpDownWidth = new System.Windows.Forms.NumericUpDown();
			this.LabelHeightTitle = new System.Windows.Forms.Label();
			this.NumericUpDownHeight = new System.Windows.Forms.NumericUpDown();
			this.CheckBoxHideMode = new System.Windows.Forms.CheckBox();
			this.CheckBoxUseInternalParameters = new System.Windows.Forms.CheckBox();
			this.GroupBoxVideoParameters = new System.Windows.Forms.GroupBox();
			this.ImageLinkApply = new Matrox.Controls.ImageLink();
			this.ImageLinkRestore = new Matrox.Controls.ImageLink();
			this.CheckBoxAutomaticComputation = new System.Windows.Forms.CheckBox();
			this.CheckBoxInterlaced = new System.Windows.Forms.CheckBox();
			this.LabelPixelClockTitle = new System.Windows.Forms.Label();
			this.NumericUpDownPixelClock = new System.Windows.Forms.NumericUpDown();
			this.LabelRefreshRateTitle = new System.Windows.Forms.Label();
			this.NumericUpDownRefreshRate = new System.Windows.Forms.NumericUpDown();
			this.GroupBoxHorizontalSyncs = new System.Windows.Forms.GroupBox();
			this.GroupBoxVerticalSyncs = new System.Windows.Forms.GroupBox();
			this.ImageLinkGenerateTiming = new Matrox.Controls.ImageLink();
			this.LabelHorizontalRefreshTitle = new System.Windows.Forms.Label();
			this.NumericUpDownHorizontalRefresh = new System.Windows.Forms.NumericUpDown();
			this.LabelHorizontalFPorchTitle = new System.Windows.Forms.Label();
			this.NumericUpDownHorizontalFPorch = new System.Windows.Forms.NumericUpDown();
			this.LabelHorizontalSyncTitle = new System.Windows.Forms.Label();
			this.NumericUpDownHorizontalSync = new System.Windows.Forms.NumericUpDown();
			this.LabelHorizontalBPorchTitle = new System.Windows.Forms.Label();
			this.NumericUpDownHorizontalBPorch = new System.Windows.Forms.NumericUpDown();
			this.CheckBoxHorizontalSyncPol = new System.Windows.Forms.CheckBox();
			this.LabelVerticalFPorchTitle = new System.Windows.Forms.Label();
			this.NumericUpDownVerticalFPorch = new System.Windows.Forms.NumericUpDown();
			this.LabelVerticalSyncTitle = new System.Windows.Forms.Label();
			this.NumericUpDownVerticalSync = new System.Windows.Forms.NumericUpDown();
			this.LabelVerticalBPorchTitle = new System.Windows.Forms.Label();
			this.NumericUpDownVerticalBPorch = new System.Windows.Forms.NumericUpDown();
			this.CheckBoxVerticalSyncPol = new System.Windows.Forms.CheckBox();
			this.PanelModeTasks.SuspendLayout();
			this.PanelModeDetails.SuspendLayout();
			this.GroupBoxVideoParameters.SuspendLayout();
			this.GroupBoxHorizontalSyncs.SuspendLayout();
			this.GroupBoxVerticalSyncs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownPixelClock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownRefreshRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownHorizontalRefresh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownHorizontalFPorch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownHorizontalSync)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownHorizontalBPorch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownVerticalFPorch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownVerticalSync)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownVerticalBPorch)).BeginInit();
			this.SuspendLayout();
			// 
			// PanelModeTasks
			// 
			this.PanelModeTasks.Controls.Add(this.ImageLinkRemoveMode);
			this.PanelModeTasks.Controls.Add(this.LabelModeTasks);
			this.PanelModeTasks.Dock = System.Windows.Forms.DockStyle.Top;
			this.PanelModeTasks.Location = new System.Drawing.Point(0, 0);
			this.PanelModeTasks.Name = "PanelModeTasks";
			this.PanelModeTasks.Size = new System.Drawing.Size(620, 60);
			this.PanelModeTasks.TabIndex = 0;
			// 
			// LabelModeTasks
			// 
			this.LabelModeTasks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelModeTasks.Location = new System.Drawing.Point(8, 8);
			this.LabelModeTasks.Name = "LabelModeTasks";
			this.LabelModeTasks.Size = new System.Drawing.Size(300, 20);
			this.LabelModeTasks.TabIndex = 0;
			this.LabelModeTasks.Text = "Mode tasks";
			this.LabelModeTasks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ImageLinkRemoveMode
			// 
			this.ImageLinkRemoveMode.Location = new System.Drawing.Point(16, 32);
			this.ImageLinkRemoveMode.Name = "ImageLinkRemoveMode";
			this.ImageLinkRemoveMode.Size = new System.Drawing.Size(300, 20);
			this.ImageLinkRemoveMode.TabIndex = 1;
			this.ImageLinkRemoveMode.Text = "Remove this mode";
			// 
			// PanelModeDetails
			// 
			this.PanelModeDetails.Controls.Add(this.ImageLinkRestore);
			this.PanelModeDetails.Controls.Add(this.ImageLinkApply);
			this.PanelModeDetails.Controls.Add(this.GroupBoxVideoParameters);
			this.PanelModeDetails.Controls.Add(this.CheckBoxUseInternalParameters);
			this.PanelModeDetails.Controls.Add(this.CheckBoxHideMode);
			this.PanelModeDetails.Controls.Add(this.NumericUpDownHeight);
			this.PanelModeDetails.Controls.Add(this.LabelHeightTitle);
			this.PanelModeDetails.Controls.Add(this.NumericUpDownWidth);
			this.PanelModeDetails.Controls.Add(this.LabelWidthTitle);
			this.PanelModeDetails.Controls.Add(this.LabelModeProperties);
			this.PanelModeDetails.AutoScroll = true;
			this.PanelModeDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelModeDetails.Location = new System.Drawing.Point(0, 60);
			this.PanelModeDetails.Name = "PanelModeDetails";
			this.PanelModeDetails.Size = new System.Drawing.Size(620, 500);
			this.PanelModeDetails.TabIndex = 1;
			// 
			// LabelModeProperties
			// 
			this.LabelModeProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelModeProperties.Location = new System.Drawing.Point(8, 8);
			this.LabelModeProperties.Name = "LabelModeProperties";
			this.LabelModeProperties.Size = new System.Drawing.Size(300, 20);
			this.LabelModeProperties.TabIndex = 0;
			this.LabelModeProperties.Text = "Mode properties";
			this.LabelModeProperties.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelWidthTitle
			// 
			this.LabelWidthTitle.Location = new System.Drawing.Point(16, 34);
			this.LabelWidthTitle.Name = "LabelWidthTitle";
			this.LabelWidthTitle.Size = new System.Drawing.Size(150, 20);
			this.LabelWidthTitle.TabIndex = 1;
			this.LabelWidthTitle.Text = "Width (pixels):";
			this.LabelWidthTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// NumericUpDownWidth
			// 
			this.NumericUpDownWidth.Location = new System.Drawing.Point(188, 34);
			this.NumericUpDownWidth.Maximum = new System.Decimal(new int[] {
				8192,
				0,
				0,
				0});
			this.NumericUpDownWidth.Name = "NumericUpDownWidth";
			this.NumericUpDownWidth.Size = new System.Drawing.Size(90, 20);
			this.NumericUpDownWidth.TabIndex = 2;
			this.NumericUpDownWidth.TextChanged += new System.EventHandler(this.NumericUpDownWidth_TextChanged);
			// 
			// LabelHeightTitle
			// 
			this.LabelHeightTitle.Location = new System.Drawing.Point(322, 34);
			this.LabelHeightTitle.Name = "LabelHeightTitle";
			this.LabelHeightTitle.Size = new System.Drawing.Size(150, 20);
			this.LabelHeightTitle.TabIndex = 3;
			this.LabelHeightTitle.Text = "Height (lines):";
			this.LabelHeightTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// NumericUpDownHeight
			// 
			this.NumericUpDownHeight.Location = new System.Drawing.Point(480, 34);
			this.NumericUpDownHeight.Maximum = new System.Decimal(new int[] {
				8192,
				0,
				0,
				0});
			this.NumericUpDownHeight.Name = "NumericUpDownHeight";
			this.NumericUpDownHeight.Size = new System.Drawing.Size(90, 20);
			this.NumericUpDownHeight.TabIndex = 4;
			this.NumericUpDownHeight.TextChanged += new System.EventHandler(this.NumericUpDownHeight_TextChanged);
			// 
			// CheckBoxHideMode
			// 
			this.CheckBoxHideMode.Location = new System.Drawing.Point(16, 62);
			this.CheckBoxHideMode.Name = "CheckBoxHideMode";
			this.CheckBoxHideMode.Size = new System.Drawing.Size(400, 20);
			this.CheckBoxHideMode.TabIndex = 5;
			this.CheckBoxHideMode.Text = "Hide this mode";
			this.CheckBoxHideMode.CheckedChanged += new System.EventHandler(this.CheckBoxHideMode_CheckedChanged);
			// 
			// CheckBoxUseInternalParameters
			// 
			this.CheckBoxUseInternalParameters.Location = new System.Drawing.Point(16, 86);
			this.CheckBoxUseInternalParameters.Name = "CheckBoxUseInternalParameters";
			this.CheckBoxUseInternalParameters.Size = new System.Drawing.Size(400, 20);
			this.CheckBoxUseInternalParameters.TabIndex = 6;
			this.CheckBoxUseInternalParameters.Text = "Use the internal video parameters";
			this.CheckBoxUseInternalParameters.CheckedChanged += new System.EventHandler(this.CheckBoxUseInternalParameters_CheckedChanged);
			// 
			// GroupBoxVideoParameters
			// 
			this.GroupBoxVideoParameters.Controls.Add(this.ImageLinkGenerateTiming);
			this.GroupBoxVideoParameters.Controls.Add(this.GroupBoxVerticalSyncs);
			this.GroupBoxVideoParameters.Controls.Add(this.GroupBoxHorizontalSyncs);
			this.GroupBoxVideoParameters.Controls.Add(this.NumericUpDownRefreshRate);
			this.GroupBoxVideoParameters.Controls.Add(this.LabelRefreshRateTitle);
			this.GroupBoxVideoParameters.Controls.Add(this.NumericUpDownPixelClock);
			this.GroupBoxVideoParameters.Controls.Add(this.LabelPixelClockTitle);
			this.GroupBoxVideoParameters.Controls.Add(this.CheckBoxInterlaced);
			this.GroupBoxVideoParameters.Controls.Add(this.CheckBoxAutomaticComputation);
			this.GroupBoxVideoParameters.Location = new System.Drawing.Point(8, 114);
			this.GroupBoxVideoParameters.Name = "GroupBoxVideoParameters";
			this.GroupBoxVideoParameters.Size = new System.Drawing.Size(592, 274);
			this.GroupBoxVideoParameters.TabIndex = 7;
			this.GroupBoxVideoParameters.TabStop = false;
			this.GroupBoxVideoParameters.Text = "Video parameters";
			// 
			// CheckBoxAutomaticComputation
			// 
			this.CheckBoxAutomaticComputation.Checked = true;
			this.CheckBoxAutomaticComputation.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheckBoxAutomaticComputation.Location = new System.Drawing.Point(22, 20);
			this.CheckBoxAutomaticComputation.Name = "CheckBoxAutomaticComputation";
			this.CheckBoxAutomaticComputation.Size = new System.Drawing.Size(250, 20);
			this.CheckBoxAutomaticComputation.TabIndex = 0;
			this.CheckBoxAutomaticComputation.Text = "Automatic computation";
			this.CheckBoxAutomaticComputation.CheckedChanged += new System.EventHandler(this.CheckBoxAutomaticComputation_CheckedChanged);
			// 
			// CheckBoxInterlaced
			// 
			this.CheckBoxInterlaced.Location = new System.Drawing.Point(314, 20);
			this.CheckBoxInterlaced.Name = "CheckBoxInterlaced";
			this.CheckBoxInterlaced.Size = new System.Drawing.Size(250, 20);
			this.CheckBoxInterlaced.TabIndex = 1;
			this.CheckBoxInterlaced.Text = "Interlaced";
			this.CheckBoxInterlaced.CheckedChanged += new System.EventHandler(this.CheckBoxInterlaced_CheckedChanged);
			// 
			// LabelPixelClockTitle
			// 
			this.LabelPixelClockTitle.Location = new System.Drawing.Point(22, 48);
			this.LabelPixelClockTitle.Name = "LabelPixelClockTitle";
			this.LabelPixelClockTitle.Size = new System.Drawing.Size(150, 20);
			this.LabelPixelClockTitle.TabIndex = 2;
			this.LabelPixelClockTitle.Text = "Pixel clock (kHz):";
			this.LabelPixelClockTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// NumericUpDownPixelClock
			// 
			this.NumericUpDownPixelClock.Location = new System.Drawing.Point(180, 48);
			this.NumericUpDownPixelClock.Maximum = new System.Decimal(new int[] {
				30000000,
				0,
				0,
				0});
			this.NumericUpDownPixelClock.Name = "NumericUpDownPixelClock";
			this.NumericUpDownPixelClock.Size = new System.Drawing.Size(90, 20);
			this.NumericUpDownPixelClock.TabIndex = 3;
			this.NumericUpDownPixelClock.Leave += new System.EventHandler(this.NumericUpDownPixelClock_Leave);
			this.NumericUpDownPixelClock.TextChanged += new System.EventHandler(this.NumericUpDownPixelClock_TextChanged);
			this.NumericUpDownPixelClock.ValueChanged += new System.EventHandler(this.NumericUpDownPixelClock_ValueChanged);
			// 
			// LabelRefreshRateTitle
			// 
			this.LabelRefreshRateTitle.Location = new System.Drawing.Point(314, 48);
			this.LabelRefreshRateTitle.Name = "LabelRefreshRateTitle";
			this.LabelRefreshRateTitle.Size = new System.Drawing.Size(150, 20);
			this.LabelRefreshRateTitle.TabIndex = 4;
			this.LabelRefreshRateTitle.Text = "Vertical refresh (Hz):";
			this.LabelRefreshRateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// NumericUpDownRefreshRate
			// 
			this.NumericUpDownRefreshRate.DecimalPlaces = 1;
			this.NumericUpDownRefreshRate.Location = new System.Drawing.Point(472, 48);
			this.NumericUpDownRefreshRate.Maximum = new System.Decimal(new int[] {
				1000,
				0,
				0,
				0});
			this.NumericUpDownRefreshRate.Name = "NumericUpDownRefreshRate";
			this.NumericUpDownRefreshRate.Size = new System.Drawing.Size(90, 20);
			this.NumericUpDownRefreshRate.TabIndex = 5;
			this.NumericUpDownRefreshRate.Leave += new System.EventHandler(this.NumericUpDownRefreshRate_Leave);
			this.NumericUpDownRefreshRate.TextChanged += new System.EventHandler(this.NumericUpDownRefreshRate_TextChanged);
			this.NumericUpDownRefreshRate.ValueChanged += new System.EventHandler(this.NumericUpDownRefreshRate_ValueChanged);
			// 
			// GroupBoxHorizontalSyncs
			// 
			this.GroupBoxHorizontalSyncs.Controls.Add(this.CheckBoxHorizontalSyncPol);
			this.GroupBoxHorizontalSyncs.Controls.Add(this.NumericUpDownHorizontalBPorch);
			this.GroupBoxHorizontalSyncs.Controls.Add(this.LabelHorizontalBPorchTitle);
			this.GroupBoxHorizontalSyncs.Controls.Add(this.NumericUpDownHorizontalSync);
			this.GroupBoxHorizontalSyncs.Controls.Add(this.LabelHorizontalSyncTitle);
			this.GroupBoxHorizontalSyncs.Controls.Add(this.NumericUpDownHorizontalFPorch);
			this.GroupBoxHorizontalSyncs.Controls.Add(this.LabelHorizontalFPorchTitle);
			this.GroupBoxHorizontalSyncs.Controls.Add(this.NumericUpDownHorizontalRefresh);
			this.GroupBoxHorizontalSyncs.Controls.Add(this.LabelHorizontalRefreshTitle);
			this.GroupBoxHorizontalSyncs.Location = new System.Drawing.Point(10, 78);
			this.GroupBoxHorizontalSyncs.Name = "GroupBoxHorizontalSyncs";
			this.GroupBoxHorizontalSyncs.Size = new System.Drawing.Size(280, 156);
			this.GroupBoxHorizontalSyncs.TabIndex = 6;
			this.GroupBoxHorizontalSyncs.TabStop = false;
			this.GroupBoxHorizontalSyncs.Text = "Horizontal timings";
			// 
			// LabelHorizontalRefreshTitle
			// 
			this.LabelHorizontalRefreshTitle.Location = new System.Drawing.Point(12, 20);
			this.LabelHorizontalRefreshTitle.Name = "LabelHorizontalRefreshTitle";
			this.LabelHorizontalRefreshTitle.Size = new System.Drawing.Size(150, 20);
			this.LabelHorizontalRefreshTitle.TabIndex = 0;
			this.LabelHorizontalRefreshTitle.Text = "Horizontal refresh (kHz):";
			this.LabelHorizontalRefreshTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// NumericUpDownHorizontalRefresh
			// 
			this.NumericUpDownHorizontalRefresh.DecimalPlaces = 1;
			this.NumericUpDownHorizontalRefresh.Location = new System.Drawing.Point(170, 20);
			this.NumericUpDownHorizontalRefresh.Maximum = new System.Decimal(new int[] {
				2000,
				0,
				0,
				0});
			this.NumericUpDownHorizontalRefresh.Name = "NumericUpDownHorizontalRefresh";
			this.NumericUpDownHorizontalRefresh.Size = new System.Drawing.Size(90, 20);
			this.NumericUpDownHorizontalRefresh.TabIndex = 1;
			this.NumericUpDownHorizontalRefresh.Leave += new System.EventHandler(this.NumericUpDownHorizontalRefresh_Leave);
			this.NumericUpDownHorizontalRefresh.TextChanged += new System.EventHandler(this.NumericUpDownHorizontalRefresh_TextChanged);
			this.NumericUpDownHorizontalRefresh.ValueChanged += new System.EventHandler(this.NumericUpDownHorizontalRefresh_ValueChanged);
			// 
			// LabelHorizontalFPorchTitle
			// 
			this.LabelHorizontalFPorchTitle.Location = new System.Drawing.Point(12, 46);
			this.LabelHorizontalFPorchTitle.Name = "LabelHorizontalFPorchTitle";
			this.LabelHorizontalFPorchTitle.Size = new System.Drawing.Size(150, 20);
			this.LabelHorizontalFPorchTitle.TabIndex = 2;
			this.LabelHorizontalFPorchTitle.Text = "Front porch (pixels):";
			this.LabelHorizontalFPorchTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// NumericUpDownHorizontalFPorch
			// 
			this.NumericUpDownHorizontalFPorch.Location = new System.Drawing.Point(170, 46);
			this.NumericUpDownHorizontalFPorch.Maximum = new System.Decimal(new int[] {
				4096,
				0,
				0,
				0});
			this.NumericUpDownHorizontalFPorch.Name = "NumericUpDownHorizontalFPorch";
			this.NumericUpDownHorizontalFPorch.Size = new System.Drawing.Size(90, 20);
			this.NumericUpDownHorizontalFPorch.TabIndex = 3;
			this.NumericUpDownHorizontalFPorch.Leave += new System.EventHandler(this.NumericUpDownHorizontal_AdjustModulo);
			this.NumericUpDownHorizontalFPorch.TextChanged += new System.EventHandler(this.NumericUpDownHorizontalFPorch_TextChanged);
			// 
			// LabelHorizontalSyncTitle
			// 
			this.LabelHorizontalSyncTitle.Location = new System.Drawing.Point(12, 72);
			this.LabelHorizontalSyncTitle.Name = "LabelHorizontalSyncTitle";
			this.LabelHorizontalSyncTitle.Size = new System.Drawing.Size(150, 20);
			this.LabelHorizontalSyncTitle.TabIndex = 4;
			this.LabelHorizontalSyncTitle.Text = "Sync width (pixels):";
			this.LabelHorizontalSyncTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// NumericUpDownHorizontalSync
			// 
			this.NumericUpDownHorizontalSync.Location = new System.Drawing.Point(170, 72);
			this.NumericUpDownHorizontalSync.Maximum = new System.Decimal(new int[] {
				4096,
				0,
				0,
				0});
			this.NumericUpDownHorizontalSync.Name = "NumericUpDownHorizontalSync";
			this.NumericUpDownHorizontalSync.Size = new System.Drawing.Size(90, 20);
			this.NumericUpDownHorizontalSync.TabIndex = 5;
			this.NumericUpDownHorizontalSync.Leave += new System.EventHandler(this.NumericUpDownHorizontal_AdjustModulo);
			this.NumericUpDownHorizontalSync.TextChanged += new System.EventHandler(this.NumericUpDownHorizontalSync_TextChanged);
			// 
			// LabelHorizontalBPorchTitle
			// 
			this.LabelHorizontalBPorchTitle.Location = new System.Drawing.Point(12, 98);
			this.LabelHorizontalBPorchTitle.Name = "LabelHorizontalBPorchTitle";
			this.LabelHorizontalBPorchTitle.Size = new System.Drawing.Size(150, 20);
			this.LabelHorizontalBPorchTitle.TabIndex = 6;
			this.LabelHorizontalBPorchTitle.Text = "Back porch (pixels):";
			this.LabelHorizontalBPorchTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// NumericUpDownHorizontalBPorch
			// 
			this.NumericUpDownHorizontalBPorch.Location = new System.Drawing.Point(170, 98);
			this.NumericUpDownHorizontalBPorch.Maximum = new System.Decimal(new int[] {
				4096,
				0,
				0,
				0});
			this.NumericUpDownHorizontalBPorch.Name = "NumericUpDownHorizontalBPorch";
			this.NumericUpDownHorizontalBPorch.Size = new System.Drawing.Size(90, 20);
			this.NumericUpDownHorizontalBPorch.TabIndex = 7;
			this.NumericUpDownHorizontalBPorch.Leave += new System.EventHandler(this.NumericUpDownHorizontal_AdjustModulo);
			this.NumericUpDownHorizontalBPorch.TextChanged += new System.EventHandler(this.NumericUpDownHorizontalBPorch_TextChanged);
			// 
			// CheckBoxHorizontalSyncPol
			// 
			this.CheckBoxHorizontalSyncPol.Location = new System.Drawing.Point(12, 124);
			this.CheckBoxHorizontalSyncPol.Name = "CheckBoxHorizontalSyncPol";
			this.CheckBoxHorizontalSyncPol.Size = new System.Drawing.Size(250, 20);
			this.CheckBoxHorizontalSyncPol.TabIndex = 8;
			this.CheckBoxHorizontalSyncPol.Text = "Positive polarity";
			this.CheckBoxHorizontalSyncPol.CheckedChanged += new System.EventHandler(this.CheckBoxSyncPol_CheckedChanged);
			// 
			// GroupBoxVerticalSyncs
			// 
			this.GroupBoxVerticalSyncs.Controls.Add(this.CheckBoxVerticalSyncPol);
			this.GroupBoxVerticalSyncs.Controls.Add(this.NumericUpDownVerticalBPorch);
			this.GroupBoxVerticalSyncs.Controls.Add(this.LabelVerticalBPorchTitle);
			this.GroupBoxVerticalSyncs.Controls.Add(this.NumericUpDownVerticalSync);
			this.GroupBoxVerticalSyncs.Controls.Add(this.LabelVerticalSyncTitle);
			this.GroupBoxVerticalSyncs.Controls.Add(this.NumericUpDownVerticalFPorch);
			this.GroupBoxVerticalSyncs.Controls.Add(this.LabelVerticalFPorchTitle);
			this.GroupBoxVerticalSyncs.Location = new System.Drawing.Point(302, 78);
			this.GroupBoxVerticalSyncs.Name = "GroupBoxVerticalSyncs";
			this.GroupBoxVerticalSyncs.Size = new System.Drawing.Size(280, 156);
			this.GroupBoxVerticalSyncs.TabIndex = 7;
			this.GroupBoxVerticalSyncs.TabStop = false;
			this.GroupBoxVerticalSyncs.Text = "Vertical timings";
			// 
			// LabelVerticalFPorchTitle
			// 
			this.LabelVerticalFPorchTitle.Location = new System.Drawing.Point(12, 46);
			this.LabelVerticalFPorchTitle.Name = "LabelVerticalFPorchTitle";
			this.LabelVerticalFPorchTitle.Size = new System.Drawing.Size(150, 20);
			this.LabelVerticalFPorchTitle.TabIndex = 0;
			this.LabelVerticalFPorchTitle.Text = "Front porch (lines):";
			this.LabelVerticalFPorchTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// NumericUpDownVerticalFPorch
			// 
			this.NumericUpDownVerticalFPorch.Location = new System.Drawing.Point(170, 46);
			this.NumericUpDownVerticalFPorch.Maximum = new System.Decimal(new int[] {
				4096,
				0,
				0,
				0});
			this.NumericUpDownVerticalFPorch.Name = "NumericUpDownVerticalFPorch";
			this.NumericUpDownVerticalFPorch.Size = new System.Drawing.Size(90, 20);
			this.NumericUpDownVerticalFPorch.TabIndex = 1;
			this.NumericUpDownVerticalFPorch.TextChanged += new System.EventHandler(this.NumericUpDownVerticalFPorch_TextChanged);
			// 
			// LabelVerticalSyncTitle
			// 
			this.LabelVerticalSyncTitle.Location = new System.Drawing.Point(12, 72);
			this.LabelVerticalSyncTitle.Name = "LabelVerticalSyncTitle";
			this.LabelVerticalSyncTitle.Size = new System.Drawing.Size(150, 20);
			this.LabelVerticalSyncTitle.TabIndex = 2;
			this.LabelVerticalSyncTitle.Text = "Sync width (lines):";
			this.LabelVerticalSyncTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// NumericUpDownVerticalSync
			// 
			this.NumericUpDownVerticalSync.Location = new System.Drawing.Point(170, 72);
			this.NumericUpDownVerticalSync.Maximum = new System.Decimal(new int[] {
				4096,
				0,
				0,
				0});
			this.NumericUpDownVerticalSync.Name = "NumericUpDownVerticalSync";
			this.NumericUpDownVerticalSync.Size = new System.Drawing.Size(90, 20);
			this.NumericUpDownVerticalSync.TabIndex = 3;
			this.NumericUpDownVerticalSync.TextChanged += new System.EventHandler(this.NumericUpDownVerticalSync_TextChanged);
			// 
			// LabelVerticalBPorchTitle
			// 
			this.LabelVerticalBPorchTitle.Location = new System.Drawing.Point(12, 98);
			this.LabelVerticalBPorchTitle.Name = "LabelVerticalBPorchTitle";
			this.LabelVerticalBPorchTitle.Size = new System.Drawing.Size(150, 20);
			this.LabelVerticalBPorchTitle.TabIndex = 4;
			this.LabelVerticalBPorchTitle.Text = "Back porch (lines):";
			this.LabelVerticalBPorchTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// NumericUpDownVerticalBPorch
			// 
			this.NumericUpDownVerticalBPorch.Location = new System.Drawing.Point(170, 98);
			this.NumericUpDownVerticalBPorch.Maximum = new System.Decimal(new int[] {
				4096,
				0,
				0,
				0});
			this.NumericUpDownVerticalBPorch.Name = "NumericUpDownVerticalBPorch";
			this.NumericUpDownVerticalBPorch.Size = new System.Drawing.Size(90, 20);
			this.NumericUpDownVerticalBPorch.TabIndex = 5;
			this.NumericUpDownVerticalBPorch.TextChanged += new System.EventHandler(this.NumericUpDownVerticalBPorch_TextChanged);
			// 
			// CheckBoxVerticalSyncPol
			// 
			this.CheckBoxVerticalSyncPol.Location = new System.Drawing.Point(12, 124);
			this.CheckBoxVerticalSyncPol.Name = "CheckBoxVerticalSyncPol";
			this.CheckBoxVerticalSyncPol.Size = new System.Drawing.Size(250, 20);
			this.CheckBoxVerticalSyncPol.TabIndex = 6;
			this.CheckBoxVerticalSyncPol.Text = "Positive polarity";
			this.CheckBoxVerticalSyncPol.CheckedChanged += new System.EventHandler(this.CheckBoxSyncPol_CheckedChanged);
			// 
			// ImageLinkGenerateTiming
			// 
			this.ImageLinkGenerateTiming.Location = new System.Drawing.Point(22, 244);
			this.ImageLinkGenerateTiming.Name = "ImageLinkGenerateTiming";
			this.ImageLinkGenerateTiming.Size = new System.Drawing.Size(260, 20);
			this.ImageLinkGenerateTiming.TabIndex = 8;
			this.ImageLinkGenerateTiming.Text = "Generate timings (GTF)...";
			this.ImageLinkGenerateTiming.Click += new System.EventHandler(this.ImageLinkGenerateTiming_Click);
			// 
			// ImageLinkApply
			// 
			this.ImageLinkApply.Enabled = false;
			this.ImageLinkApply.Location = new System.Drawing.Point(16, 398);
			this.ImageLinkApply.Name = "ImageLinkApply";
			this.ImageLinkApply.Size = new System.Drawing.Size(64, 20);
			this.ImageLinkApply.TabIndex = 8;
			this.ImageLinkApply.Text = "Apply";
			this.ImageLinkApply.Click += new System.EventHandler(this.ImageLinkApply_Click);
			// 
			// ImageLinkRestore
			// 
			this.ImageLinkRestore.Enabled = false;
			this.ImageLinkRestore.Location = new System.Drawing.Point(88, 398);
			this.ImageLinkRestore.Name = "ImageLinkRestore";
			this.ImageLinkRestore.Size = new System.Drawing.Size(80, 20);
			this.ImageLinkRestore.TabIndex = 9;
			this.ImageLinkRestore.Text = "Restore";
			this.ImageLinkRestore.Click += new System.EventHandler(this.ImageLinkRestore_Click);
			// 
			// PanelMode
			// 
			this.Controls.Add(this.PanelModeDetails);
			this.Controls.Add(this.PanelModeTasks);
			this.Name = "PanelMode";
			this.Size = new System.Drawing.Size(620, 560);
			this.PanelModeTasks.ResumeLayout(false);
			this.PanelModeDetails.ResumeLayout(false);
			this.GroupBoxVideoParameters.ResumeLayout(false);
			this.GroupBoxHorizontalSyncs.ResumeLayout(false);
			this.GroupBoxVerticalSyncs.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownPixelClock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownRefreshRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownHorizontalRefresh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownHorizontalFPorch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownHorizontalSync)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownHorizontalBPorch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownVerticalFPorch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownVerticalSync)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDownVerticalBPorch)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
