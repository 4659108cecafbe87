/*
 * Edits one display mode held in a mode array: its size, its hide and internal-parameters flags,
 * and the timing values of its first video-parameters entry. SetMode loads the mode and fills the
 * controls through UpdateUIWithMode. Edits stay only in the controls until Apply copies them into
 * the mode with UpdateModeWithUI and raises OnDataChanged, while Restore refills the controls from
 * the mode. UpdateInterface compares each control with the stored mode, highlights the ones that
 * differ, and enables Apply and Restore only while something differs. With automatic computation
 * checked, timing edits go through mCoherantMode and the values it returns are written back into
 * the related controls, and the GTF link fills the timing controls from a chosen refresh rate; the
 * mInternalUpdate flag is shared by the handlers so that control writes made by code do not start
 * another round of handling.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Matrox.Controls;
using Matrox.PowerDesk.MonitorsDB;

namespace MonitorManager.Panels
{
	public partial class PanelMode : SubPanel
	{
		/// <summary>
		/// Text colour for a control whose content matches the stored mode; SetControlColor
		/// switches to the highlighted colour when the control differs, so pending edits stand out
		/// until Apply or Restore.
		/// </summary>
		private Color NormalControlColor = SystemColors.WindowText;
		private Color HighlightedControlColor = Color.Teal;

		/// <summary>
		/// Inputs to GenerateTimingWithGTF: GTF_CELLGRAN is the pixel step that width, blanking and
		/// sync are rounded to, GTF_MINPORCH and GTF_VSYNCRQD become the vertical front porch and
		/// sync in lines, GTF_MINVSYNCBP is subtracted from 1000000 / refresh rate so it shares
		/// that time unit, and GTF_M, GTF_C and GTF_HSYNCPERCENT shape the blanking ratio and the
		/// sync width.
		/// </summary>
		private const Int32 GTF_CELLGRAN = 8;
		private const Int32 GTF_MINPORCH = 1;
		private const Int32 GTF_VSYNCRQD = 3;
		private const Int32 GTF_HSYNC = 80;
		private const Int32 GTF_MINVSYNCBP = 550;
		private const Int32 GTF_M	= 300;
		private const Int32 GTF_C = 30;
		private const Int32 GTF_HSYNCPERCENT = 8;

		/// <summary>
		/// Index of the edited mode in mModeArray, set by SetMode together with mMode and
		/// mModeArray.
		/// </summary>
		private Int32 mModeIndex = 0;
		/// <summary>
		/// Null until SetMode runs; UIDifferentFromMode and UpdateInterface test for that before
		/// reading it. mModeArray is searched by ModeAlreadyExist for other modes with the same
		/// size.
		/// </summary>
		private IMode mMode = null;
		private IModeArray mModeArray = null;

		/// <summary>
		/// Timing snapshot used only while automatic computation is checked: handlers pass each
		/// edit to one of its Update methods and copy its values back into the controls. It is
		/// rebuilt from the mode in UpdateUIWithMode and from the computed timing in
		/// GenerateTimingWithGTF; edits made while automatic computation is off do not reach it.
		/// </summary>
		private CoherantMode mCoherantMode = null;

		/// <summary>
		/// Re-entrancy guard: code that writes to the controls sets it first, because each write
		/// raises TextChanged, ValueChanged or CheckedChanged, and the handlers skip their work
		/// while it is true. Without it, a value written back from mCoherantMode would be fed into
		/// mCoherantMode again.
		/// </summary>
		private bool mInternalUpdate = false;

		private System.ComponentModel.Container components = null;

		#region Designer

			private System.Windows.Forms.Panel PanelModeDetails;
			private System.Windows.Forms.Panel PanelModeTasks;

			private System.Windows.Forms.Label LabelModeTasks;
			private Matrox.Controls.ImageLink ImageLinkRemoveMode;

			private System.Windows.Forms.Label LabelModeProperties;
			private System.Windows.Forms.CheckBox CheckBoxHideMode;

			private System.Windows.Forms.GroupBox GroupBoxVideoParameters;
			private Matrox.Controls.ImageLink ImageLinkGenerateTiming;
			private System.Windows.Forms.CheckBox CheckBoxAutomaticComputation;
			private System.Windows.Forms.CheckBox CheckBoxInterlaced;

			private System.Windows.Forms.Label LabelPixelClockTitle;
			private System.Windows.Forms.NumericUpDown NumericUpDownPixelClock;

			private System.Windows.Forms.GroupBox GroupBoxVerticalSyncs;
			private System.Windows.Forms.NumericUpDown NumericUpDownVerticalBPorch;
			private System.Windows.Forms.NumericUpDown NumericUpDownVerticalSync;
			private System.Windows.Forms.NumericUpDown NumericUpDownVerticalFPorch;
			private System.Windows.Forms.Label LabelVerticalSyncTitle;
			private System.Windows.Forms.Label LabelVerticalBPorchTitle;
			private System.Windows.Forms.Label LabelVerticalFPorchTitle;
			private System.Windows.Forms.CheckBox CheckBoxVerticalSyncPol;

			private System.Windows.Forms.Label LabelRefreshRateTitle;
			private System.Windows.Forms.NumericUpDown NumericUpDownRefreshRate;

			private System.Windows.Forms.GroupBox GroupBoxHorizontalSyncs;
			private System.Windows.Forms.Label LabelHorizontalRefreshTitle;
			private System.Windows.Forms.NumericUpDown NumericUpDownHorizontalRefresh;
			private System.Windows.Forms.NumericUpDown NumericUpDownHorizontalBPorch;
			private System.Windows.Forms.NumericUpDown NumericUpDownHorizontalSync;
			private System.Windows.Forms.NumericUpDown NumericUpDownHorizontalFPorch;
			private System.Windows.Forms.Label LabelHorizontalSyncTitle;
			private System.Windows.Forms.Label LabelHorizontalBPorchTitle;
			private System.Windows.Forms.Label LabelHorizontalFPorchTitle;
			private System.Windows.Forms.CheckBox CheckBoxHorizontalSyncPol;

			private System.Windows.Forms.Label LabelHeightTitle;
			private Matrox.Controls.ImageLink ImageLinkRestore;
			private System.Windows.Forms.NumericUpDown NumericUpDownWidth;
			private Matrox.Controls.ImageLink ImageLinkApply;
			private System.Windows.Forms.NumericUpDown NumericUpDownHeight;
			private System.Windows.Forms.Label LabelWidthTitle;

			private System.Windows.Forms.CheckBox CheckBoxUseInternalParameters;

		#endregion

		#region Construction/Destruction
		
		/// <summary>
		/// Binds the remove-mode link to the supplied action through the action list; the panel has
		/// no mode until SetMode is called.
		/// </summary>
		public PanelMode( ActionList.Actions.ActionList actionList, ActionList.Actions.Action actionRemoveMode )
		{
			// Zeroed snapshot in the argument order width, height, pixel clock, horizontal
			// refresh, horizontal front porch, sync, back porch, vertical refresh, vertical front
			// porch, sync, back porch, horizontal polarity, vertical polarity, interlaced, so
			// handlers have an object to call before SetMode rebuilds it.
			mCoherantMode = new CoherantMode(0, 0, 0, new Decimal(0), 0, 0, 0, new Decimal(0), 0, 0, 0, false, false, false );

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//Set tasks actions
			actionList.SetAction( ImageLinkRemoveMode, actionRemoveMode );
		}

		/// <summary>
		/// Releases the designer component container only on explicit disposal, then defers to the
		/// base class.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region SubPanel override

		/// <summary>
		/// Called before the panel is hidden. With unapplied edits the user picks: Yes applies and
		/// leaves, No discards and leaves, Cancel keeps the panel shown. Yes with a size that
		/// another mode has is refused as Apply refuses it, and the panel stays shown. Returning
		/// true blocks the hide.
		/// </summary>
		public override bool PreventVisibleOff
		{
			get
			{
				if( UIDifferentFromMode )
				{
					string message = StaticManagers.StringManager.GetString("UnAppliedMode.Message");
					string caption = StaticManagers.StringManager.GetString("UnAppliedMode.Caption");
					DialogResultEx result = MessageBoxEx.Show( this.Parent, message, caption, MessageBoxExButtons.YesNoCancel );

					if(result == DialogResultEx.Yes)
					{
						if( ModeAlreadyExist() == true )
						{
							message = StaticManagers.StringManager.GetString("ModeAlreadyExist.Message");
							caption = StaticManagers.StringManager.GetString("ModeAlreadyExist.Caption");
							MessageBoxEx.Show( this.Parent, message, caption, MessageBoxExButtons.OK );
							return true;
						}
						// The mode is written before OnDataChanged is raised, the same order Apply
						// uses; choosing No falls through to return false with the mode untouched.
						UpdateModeWithUI();
						OnDataChanged( this, new EventArgs() );
					}
					else if(result == DialogResultEx.Cancel)
					{
						return true; //Indicate that we do not want to panel off by preventing the operation
					}
				}

				return false; //Indicate that we want to panel off
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Loads mode modeIndex from modeArray and refreshes the whole panel. It must run before
		/// any apply, because UpdateModeWithUI and ModeAlreadyExist read mMode without a null
		/// check.
		/// </summary>
		public void SetMode( IModeArray modeArray, Int32 modeIndex )
		{
			mModeArray = modeArray;
			mModeIndex = modeIndex;
			mMode = mModeArray.GetMode( modeIndex );

			//Add one video parameters if the mode has none
			if( mMode.VideoParameters.Count == 0 )
			{
				// Every other method reads video-parameters entry 0, so a mode without one gets a
				// new entry here; this changes the mode itself, not only the panel.
				mMode.VideoParameters.CreateNewVideoParameters();
			}

			// The writes in UpdateUIWithMode raise change events on the controls; with the flag
			// set those handlers skip their work, so loading does not push values into the old
			// mCoherantMode or recolour half-filled controls.
			mInternalUpdate = true;
			UpdateUIWithMode();
			UpdateInterface();
			mInternalUpdate = false;
		}

		public IMode Mode
		{
			get { return mMode; }
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Copies the mode's size, flags and entry-0 timing into the controls, sets which controls
		/// are enabled, and rebuilds mCoherantMode from the same values so automatic computation
		/// starts from the stored mode. NumericUpDown rejects a Value outside its Minimum and
		/// Maximum, so stored values must fit the designer ranges.
		/// </summary>
		private void UpdateUIWithMode()
		{
			//Mode Control
			NumericUpDownWidth.Value = mMode.Size.Width;
			NumericUpDownHeight.Value = mMode.Size.Height;
			CheckBoxHideMode.Checked = mMode.HideMode;
			CheckBoxUseInternalParameters.Checked = mMode.UseInternalParams;
			// Internal parameters can't be toggled on a hidden mode, and the timing group is
			// editable only when the mode is neither hidden nor using internal parameters; the
			// checkbox handlers keep the same rule while editing.
			CheckBoxUseInternalParameters.Enabled = !mMode.HideMode;
			GroupBoxVideoParameters.Enabled = (!mMode.HideMode && !mMode.UseInternalParams);

			//Video parameters
			IVideoParameters videoParameters = mMode.VideoParameters.GetVideoParameters( 0 );
			NumericUpDownPixelClock.Value = videoParameters.PixelClock;
			NumericUpDownRefreshRate.Value = videoParameters.VerticalRefreshRate;

			NumericUpDownVerticalFPorch.Value = videoParameters.VerticalFrontPorch;		
			NumericUpDownVerticalSync.Value = videoParameters.VerticalSync;
			NumericUpDownVerticalBPorch.Value = videoParameters.VerticalBackPorch;

			NumericUpDownHorizontalRefresh.Value = videoParameters.HorizontalRefreshRate;
			NumericUpDownHorizontalFPorch.Value = videoParameters.HorizontalFrontPorch;		
			NumericUpDownHorizontalSync.Value = videoParameters.HorizontalSync;
			NumericUpDownHorizontalBPorch.Value = videoParameters.HorizontalBackPorch;
		
			CheckBoxVerticalSyncPol.Checked = videoParameters.VerticalPolarity;
			CheckBoxHorizontalSyncPol.Checked = videoParameters.HorizontalPolarity;
			CheckBoxInterlaced.Checked = videoParameters.Interlaced;
		
			//Generate coherant mode
			mCoherantMode = new CoherantMode(	mMode.Size.Width, 
															mMode.Size.Height, 
															mMode.VideoParameters.VideoParameters[0].PixelClock, 
															mMode.VideoParameters.VideoParameters[0].HorizontalRefreshRate, 
															mMode.VideoParameters.VideoParameters[0].HorizontalFrontPorch, 
															mMode.VideoParameters.VideoParameters[0].HorizontalSync, 
															mMode.VideoParameters.VideoParameters[0].HorizontalBackPorch, 
															mMode.VideoParameters.VideoParameters[0].VerticalRefreshRate, 
															mMode.VideoParameters.VideoParameters[0].VerticalFrontPorch, 
															mMode.VideoParameters.VideoParameters[0].VerticalSync, 
															mMode.VideoParameters.VideoParameters[0].VerticalBackPorch, 
															mMode.VideoParameters.VideoParameters[0].HorizontalPolarity,
															mMode.VideoParameters.VideoParameters[0].VerticalPolarity,
															mMode.VideoParameters.VideoParameters[0].Interlaced
														);
		}

		/// <summary>
		/// Reverse of UpdateUIWithMode: writes the control values into mMode and its entry 0
		/// without any check, so callers test ModeAlreadyExist first. mCoherantMode is left as it
		/// is.
		/// </summary>
		private void UpdateModeWithUI()
		{
			//Size
			mMode.Size = new Size( (Int32)NumericUpDownWidth.Value, (Int32)NumericUpDownHeight.Value );
			mMode.HideMode = CheckBoxHideMode.Checked;
			mMode.UseInternalParams = CheckBoxUseInternalParameters.Checked;

			//Video parameters
			IVideoParameters videoParameters = mMode.VideoParameters.GetVideoParameters(0);
			// Convert.ToInt32 on a decimal rounds to the nearest integer, ties to even, so a GTF
			// pixel clock such as 23855.9 is stored as 23856; the two refresh rates stay decimal.
			videoParameters.PixelClock = Convert.ToInt32(NumericUpDownPixelClock.Value);
			videoParameters.VerticalRefreshRate = NumericUpDownRefreshRate.Value;
		
			videoParameters.VerticalFrontPorch = Convert.ToInt32(NumericUpDownVerticalFPorch.Value);		
			videoParameters.VerticalSync = Convert.ToInt32(NumericUpDownVerticalSync.Value);
			videoParameters.VerticalBackPorch = Convert.ToInt32(NumericUpDownVerticalBPorch.Value);

			videoParameters.HorizontalRefreshRate = NumericUpDownHorizontalRefresh.Value;
			videoParameters.HorizontalFrontPorch = Convert.ToInt32(NumericUpDownHorizontalFPorch.Value);		
			videoParameters.HorizontalSync = Convert.ToInt32(NumericUpDownHorizontalSync.Value);
			videoParameters.HorizontalBackPorch = Convert.ToInt32(NumericUpDownHorizontalBPorch.Value);

			videoParameters.VerticalPolarity = CheckBoxVerticalSyncPol.Checked;
			videoParameters.HorizontalPolarity = CheckBoxHorizontalSyncPol.Checked;
			videoParameters.Interlaced = CheckBoxInterlaced.Checked;
		}

		/// <summary>
		/// Enables Apply and Restore only while UIDifferentFromMode is true, and colours each
		/// control by comparing it with the mode. Timing controls are recoloured only while the
		/// timing group is editable; when it is disabled they keep the colour from the last call.
		/// </summary>
		private void UpdateInterface()
		{
			ImageLinkApply.Enabled = UIDifferentFromMode;
			ImageLinkRestore.Enabled = UIDifferentFromMode;

			if( mMode != null )
			{
				//Mode Controls
				SetControlColor( NumericUpDownWidth, mMode.Size.Width );
				SetControlColor( NumericUpDownHeight, mMode.Size.Height );
				SetControlColor( CheckBoxHideMode, mMode.HideMode );
				SetControlColor( CheckBoxUseInternalParameters, mMode.UseInternalParams );

				if( CheckBoxHideMode.Checked == false && CheckBoxUseInternalParameters.Checked == false )
				{
					//Video parameters
					IVideoParameters videoParameters = mMode.VideoParameters.GetVideoParameters(0);
					SetControlColor( NumericUpDownPixelClock, videoParameters.PixelClock );
					SetControlColor( NumericUpDownRefreshRate, videoParameters.VerticalRefreshRate );
		
					SetControlColor( NumericUpDownVerticalFPorch, videoParameters.VerticalFrontPorch );		
					SetControlColor( NumericUpDownVerticalSync, videoParameters.VerticalSync );
					SetControlColor( NumericUpDownVerticalBPorch, videoParameters.VerticalBackPorch );

					SetControlColor( NumericUpDownHorizontalRefresh, videoParameters.HorizontalRefreshRate );
					SetControlColor( NumericUpDownHorizontalFPorch, videoParameters.HorizontalFrontPorch );		
					SetControlColor( NumericUpDownHorizontalSync, videoParameters.HorizontalSync );
					SetControlColor( NumericUpDownHorizontalBPorch, videoParameters.HorizontalBackPorch );
		
					SetControlColor( CheckBoxVerticalSyncPol, videoParameters.VerticalPolarity );
					SetControlColor( CheckBoxHorizontalSyncPol, videoParameters.HorizontalPolarity );
					SetControlColor( CheckBoxInterlaced, videoParameters.Interlaced );
		
				}
			}
		}

		/// <summary>
		/// True when any control's content differs from the stored mode, false when there is no
		/// mode. Numeric controls are compared by their Text, so typing not yet committed to Value
		/// still counts, with empty text taken as 0.
		/// </summary>
		private bool UIDifferentFromMode
		{
			get
			{
				if( mMode == null )
					return false;
				//Mode Control
				if( IsTextEquivalentToValue(NumericUpDownWidth.Text, mMode.Size.Width) == false ||
					 IsTextEquivalentToValue(NumericUpDownHeight.Text, mMode.Size.Height) == false ||
					 CheckBoxHideMode.Checked != mMode.HideMode ||
					 CheckBoxUseInternalParameters.Checked != mMode.UseInternalParams )
					 return true;
				

				// Timing controls are compared even when the timing group is disabled, so a
				// pending timing edit keeps Apply enabled after the mode is hidden.
				IVideoParameters videoParameters = mMode.VideoParameters.GetVideoParameters(0);

				if(	IsTextEquivalentToValue( NumericUpDownPixelClock.Text, videoParameters.PixelClock ) == false ||
					IsTextEquivalentToValue( NumericUpDownRefreshRate.Text, videoParameters.VerticalRefreshRate ) == false ||
					IsTextEquivalentToValue( NumericUpDownVerticalFPorch.Text, videoParameters.VerticalFrontPorch ) == false ||
					IsTextEquivalentToValue( NumericUpDownVerticalSync.Text, videoParameters.VerticalSync ) == false ||
					IsTextEquivalentToValue( NumericUpDownVerticalBPorch.Text, videoParameters.VerticalBackPorch ) == false ||
					IsTextEquivalentToValue( NumericUpDownHorizontalRefresh.Text, videoParameters.HorizontalRefreshRate ) == false ||
					IsTextEquivalentToValue( NumericUpDownHorizontalFPorch.Text, videoParameters.HorizontalFrontPorch ) == false ||
					IsTextEquivalentToValue( NumericUpDownHorizontalSync.Text, videoParameters.HorizontalSync ) == false ||
					IsTextEquivalentToValue( NumericUpDownHorizontalBPorch.Text, videoParameters.HorizontalBackPorch ) == false ||
					CheckBoxVerticalSyncPol.Checked != videoParameters.VerticalPolarity ||
					CheckBoxHorizontalSyncPol.Checked != videoParameters.HorizontalPolarity ||
					CheckBoxInterlaced.Checked != videoParameters.Interlaced
					)
					return true;

				return false;
			}
		}

		/// <summary>
		/// Decides whether the size in the controls clashes with another mode. An unchanged size
		/// returns false at once, so the edited mode never matches itself; otherwise any mode in
		/// the array with that size counts, e.g. changing 800x600 to 1024x768 fails if the array
		/// already holds 1024x768.
		/// </summary>
		private bool ModeAlreadyExist()
		{
			Size size = new Size( Convert.ToInt32(NumericUpDownWidth.Value), Convert.ToInt32(NumericUpDownHeight.Value) );

			if( mMode.Size.Equals(size) == true )
				return false;

			foreach( IMode mode in mModeArray.Modes )
			{
				if( mode.Size.Equals(size) == true )
					return true;
			}

			return false;
		}

		/// <summary>
		/// Horizontal total in pixels from the typed text: width plus front porch, back porch and
		/// sync, with empty fields counted as 0; e.g. 640 + 16 + 80 + 64 = 800.
		/// </summary>
		private Int32 HTotal
		{
			get
			{
				return 
					GetIntFromText( NumericUpDownWidth.Text ) + 
					GetIntFromText( NumericUpDownHorizontalFPorch.Text ) +
					GetIntFromText( NumericUpDownHorizontalBPorch.Text ) +
					GetIntFromText( NumericUpDownHorizontalSync.Text );
			}
		}
		/// <summary>
		/// Vertical total in lines, built the same way from height, front porch, back porch and
		/// sync; e.g. 480 + 10 + 33 + 2 = 525.
		/// </summary>
		private Int32 VTotal
		{
			get
			{
				return 
					GetIntFromText( NumericUpDownHeight.Text ) + 
					GetIntFromText( NumericUpDownVerticalFPorch.Text ) +
					GetIntFromText( NumericUpDownVerticalBPorch.Text ) +
					GetIntFromText( NumericUpDownVerticalSync.Text );
			}
		}

		/// <summary>
		/// Fills the timing controls and mCoherantMode from the current width and height and the
		/// given refresh rate. Traced for 640x480 at 60: width stays 640, the line period estimate
		/// is (1000000/60 − 550)/481 ≈ 33.507, and VSync plus back porch is round(550/33.507) = 16
		/// lines, so sync is 3, back porch 13 and the total 497 lines.
		/// </summary>
		private void GenerateTimingWithGTF( Decimal refreshRate )
		{
			//Using GTF algorithm

			//Quantize Horizontal Active Pixels
			Decimal reportedHorizontal = NumericUpDownWidth.Value;
			// Width is rounded to a multiple of GTF_CELLGRAN, e.g. 1366 / 8 = 170.75 → 171 → 1368;
			// the rounded width goes into mCoherantMode while the width control keeps the typed
			// value. Height is used as is.
			Decimal reportedVertical = NumericUpDownHeight.Value;

			//Round the reportedHorizontal to the nearest GTF_CELLGRAN multiple.
			//A multiple of 8 for the Horizontal Active Pixels is another GTF requirement
			decimal gtfReportedHorizontal = Math.Round( reportedHorizontal / GTF_CELLGRAN, 0 ) * GTF_CELLGRAN;
 
			//Calculate Horizontal period estimate with which to calculate
			//the Vertical Sync value and optimal VBlank interval
			decimal gtfHorizontalPeriodEstimated = (new Decimal( 1000000 ) / refreshRate - GTF_MINVSYNCBP) / (reportedVertical + 1);

			//Calculate minimum VSync + back porch interval
			decimal gtfMinVSyncBpInterval = Math.Round( GTF_MINVSYNCBP / gtfHorizontalPeriodEstimated, 0 );

			//VSYNC interval
			decimal gtfVerticalSync = GTF_VSYNCRQD;

			//BACK PORCH interval
			decimal gtfVerticalBackPorch = gtfMinVSyncBpInterval - GTF_VSYNCRQD;

			//TOTAL Vertical Period
			decimal gtfTotalVerticalLines =  (reportedVertical + gtfMinVSyncBpInterval + 1);

			// Field rate the estimated period would give over the total line count (≈ 60.05 in the
			// trace); the next step scales the period by that rate over the requested one, giving
			// ≈ 33.534, so the result lands on the requested refresh rate.
			decimal verticalFieldRateEstimated = 1000000 / gtfHorizontalPeriodEstimated / gtfTotalVerticalLines;

			//Actual Horizontal Period
			decimal actualHorizontalPeriod = gtfHorizontalPeriodEstimated / (refreshRate / verticalFieldRateEstimated);

			//Compute ideal ratio
			decimal gtfIdealRatio = new Decimal(GTF_C) - (new Decimal( GTF_M) * actualHorizontalPeriod / new Decimal(1000));
			// Blanking width from the ideal ratio, rounded to a multiple of 2 × GTF_CELLGRAN = 16;
			// in the trace the ratio is 30 − 300 × 33.534 / 1000 ≈ 19.94, and 640 × 19.94 / 80.06
			// ≈ 159.4 rounds to 160.
			decimal gtfHorizontalBlank = Math.Round( gtfReportedHorizontal * gtfIdealRatio / (new Decimal(100) - gtfIdealRatio) / new Decimal(GTF_CELLGRAN * 2), 0) * new Decimal(GTF_CELLGRAN * 2);
			decimal gtfTotalPixels = gtfReportedHorizontal + gtfHorizontalBlank;
			// Total pixels over the line period gives the pixel clock: 800 × 1000 / 33.534 ≈ 23856
			// in the trace, and 1000 / 33.534 ≈ 29.82 is the horizontal frequency.
			decimal gtfPixelClock = gtfTotalPixels * new Decimal(1000) / actualHorizontalPeriod;
			decimal gtfHorizontalFrequency = new Decimal(1000) / actualHorizontalPeriod;
			// The sync width, GTF_HSYNCPERCENT percent of the total, is rounded to whole multiples of
			// GTF_CELLGRAN pixels.
			decimal gtfHorizontalSync = Math.Round( new Decimal(GTF_HSYNCPERCENT) * gtfTotalPixels / GTF_CELLGRAN / new Decimal( 100 ), 0 ) * GTF_CELLGRAN;
			// Front porch is half the blanking minus the sync, and back porch is that plus the
			// sync, so the three add up to the blanking: with 160 blanking and sync round(8 × 800
			// / 8 / 100) × 8 = 64, front porch is 16 and back porch 80.
			decimal gtfHorizontalFrontPorch = gtfHorizontalBlank / new Decimal( 2 ) - gtfHorizontalSync;
			decimal gtfHorizontalBackPorch = gtfHorizontalFrontPorch + gtfHorizontalSync;

			// Set before the controls are written so their change handlers skip mCoherantMode; it
			// is cleared again at the end of this method.
			mInternalUpdate = true;

			//Update user interface
			NumericUpDownPixelClock.Value = gtfPixelClock;//External
			// Only the displayed horizontal frequency is rounded to one decimal (29.82 shows as
			// 29.8); mCoherantMode receives the unrounded value.
			NumericUpDownHorizontalRefresh.Value = Math.Round( gtfHorizontalFrequency, 1 );//External
			NumericUpDownHorizontalBPorch.Value = gtfHorizontalBackPorch;
			NumericUpDownHorizontalSync.Value = gtfHorizontalSync;
			NumericUpDownHorizontalFPorch.Value = gtfHorizontalFrontPorch;
			NumericUpDownRefreshRate.Value = refreshRate;//External
			// Vertical front porch and sync come from the constants and back porch from the step
			// above; interlacing is switched off, vertical polarity on and horizontal polarity
			// off, and the snapshot below gets the same flags.
			NumericUpDownVerticalFPorch.Value = GTF_MINPORCH;
			NumericUpDownVerticalSync.Value = gtfVerticalSync;
			NumericUpDownVerticalBPorch.Value = gtfVerticalBackPorch;		
			CheckBoxInterlaced.Checked = false;
			CheckBoxVerticalSyncPol.Checked = true;
			CheckBoxHorizontalSyncPol.Checked = false;
		

			//Update coherant mode
			mCoherantMode = new CoherantMode(	Convert.ToInt32(gtfReportedHorizontal), 
															Convert.ToInt32(reportedVertical), 
															Convert.ToInt32(gtfPixelClock), 
															gtfHorizontalFrequency, 
															Convert.ToInt32(gtfHorizontalFrontPorch), 
															Convert.ToInt32(gtfHorizontalSync), 
															Convert.ToInt32(gtfHorizontalBackPorch), 
															refreshRate, 
															GTF_MINPORCH, 
															GTF_VSYNCRQD, 
															Convert.ToInt32(gtfVerticalBackPorch), 
															false,
															true,
															false
														);

			mInternalUpdate = false;
		}

		/// <summary>
		/// Rounds odd horizontal front porch, sync and back porch up to the next even value, then,
		/// with automatic computation on, derives the pixel clock from the refresh rate and the
		/// totals. With totals 800 and 525 at 60: clock round(60 × 800 × 525 / 1000) = 25200.
		/// </summary>
		private void ValidateParameters()
		{
			//Adjust modulo 2
			if( NumericUpDownHorizontalFPorch.Value % 2 != 0 )
				NumericUpDownHorizontalFPorch.Value++;
			if( NumericUpDownHorizontalSync.Value % 2 != 0 )
				NumericUpDownHorizontalSync.Value++;
			if( NumericUpDownHorizontalBPorch.Value % 2 != 0 )
				NumericUpDownHorizontalBPorch.Value++;

			// The odd-to-even step above runs even during an internal update; only the
			// recomputation is guarded.
			if( CheckBoxAutomaticComputation.Checked && mInternalUpdate == false )
			{
				mInternalUpdate = true;

				//Refresh Rate (kHz)
				NumericUpDownPixelClock.Value = Math.Round( NumericUpDownRefreshRate.Value * HTotal * VTotal / 1000 );
				// Horizontal refresh is the clock over HTotal (25200 / 800 = 31.5); the refresh
				// rate is then recomputed from the rounded clock (25200 × 1000 / 420000 = 60), so
				// both shown rates match the clock actually displayed.
				NumericUpDownHorizontalRefresh.Value = NumericUpDownPixelClock.Value / HTotal;

				//Pixel Clock (MHz)
				NumericUpDownRefreshRate.Value = NumericUpDownPixelClock.Value * 1000 / ( HTotal * VTotal ); //Adjust value according to pixel clock
	
				mInternalUpdate = false;
			}

		}

		/// <summary>
		/// Compares a control's text with a stored integer, reading empty text as 0; any other text
		/// must be an integer string or Convert.ToInt32 throws.
		/// </summary>
		private bool IsTextEquivalentToValue( String text, Int32 value )
		{
			Int32 textValue = 0;
			if( text != string.Empty )
			{
				textValue = Convert.ToInt32(text);
			}
			return (textValue == value);
		}

		/// <summary>
		/// Decimal version; decimal equality ignores trailing zeros, so text "60.00" equals a
		/// stored 60.
		/// </summary>
		private bool IsTextEquivalentToValue( String text, Decimal value )
		{
			Decimal textValue = 0;
			if( text != string.Empty )
			{
				textValue = Convert.ToDecimal(text);
			}
			return (textValue == value);
		}

		/// <summary>
		/// Normal colour when the control's text equals the stored value, highlighted colour
		/// otherwise; the overloads pick integer or decimal comparison by the type of the stored
		/// value.
		/// </summary>
		private void SetControlColor( NumericUpDown numericUpDown, Int32 value )
		{
			if( IsTextEquivalentToValue(numericUpDown.Text, value) )
				numericUpDown.ForeColor = NormalControlColor;
			else
				numericUpDown.ForeColor = HighlightedControlColor;
		}
		private void SetControlColor( NumericUpDown numericUpDown, Decimal value )
		{
			if( IsTextEquivalentToValue(numericUpDown.Text, value) )
				numericUpDown.ForeColor = NormalControlColor;
			else
				numericUpDown.ForeColor = HighlightedControlColor;
		}


		/// <summary>
		/// Checkbox version compares the checked state with the stored flag.
		/// </summary>
		private void SetControlColor( CheckBox checkBox, bool value )
		{
			if(checkBox.Checked == value)
				checkBox.ForeColor = NormalControlColor;
			else
				checkBox.ForeColor = HighlightedControlColor;
		}

		/// <summary>
		/// Empty text, as while a field is cleared, reads as 0 so totals and comparisons still
		/// work; non-numeric text makes Convert throw.
		/// </summary>
		private Int32 GetIntFromText( String text )
		{
			if( text == string.Empty )
				return 0;

			return Convert.ToInt32(text);
		}

		/// <summary>
		/// Decimal counterpart of GetIntFromText, used for the refresh-rate fields, which hold
		/// fractions.
		/// </summary>
		private Decimal GetDecimalFromText( String text )
		{
			if( text == string.Empty )
				return new Decimal(0);

			return Convert.ToDecimal(text);
		}

		#endregion

		#region Interface Events

		/// <summary>
		/// Refuses a size another mode already has with a message and leaves the controls as typed;
		/// otherwise writes the controls into the mode, raises OnDataChanged and recolours, which
		/// disables Apply and Restore because the controls now match the mode.
		/// </summary>
		private void ImageLinkApply_Click(object sender, System.EventArgs e)
		{
			if( ModeAlreadyExist() == true )
			{	//Mode already exists
				string message = StaticManagers.StringManager.GetString("ModeAlreadyExist.Message");
				string caption = StaticManagers.StringManager.GetString("ModeAlreadyExist.Caption");

				MessageBoxEx.Show( this.Parent, message, caption, MessageBoxExButtons.OK );
			}
			else
			{
				if( mInternalUpdate == false )
				{
					mInternalUpdate = true;
					UpdateModeWithUI();
					OnDataChanged( this, new EventArgs() );
					UpdateInterface();
					mInternalUpdate = false;
				}
			}
		}

		/// <summary>
		/// Discards edits by reloading the controls from the stored mode; this also rebuilds
		/// mCoherantMode, dropping any automatic-computation state built up from the edits.
		/// </summary>
		private void ImageLinkRestore_Click(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;
				UpdateUIWithMode();
				UpdateInterface();
				mInternalUpdate = false;
			}
		}

		/// <summary>
		/// Asks for a refresh rate in a dialog and, on OK, runs GTF on the current width and
		/// height; cancelling leaves the controls untouched. The flag is raised before the dialog
		/// so no handler reacts meanwhile.
		/// </summary>
		private void ImageLinkGenerateTiming_Click(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;
					
				FormGTFGeneration formGTFGeneration = new FormGTFGeneration();
				if( formGTFGeneration.ShowDialog( this ) == DialogResult.OK )
				{
					GenerateTimingWithGTF( formGTFGeneration.RefreshRate);
				}
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// here once its refresh rate has been read.
				formGTFGeneration.Dispose();

				// GenerateTimingWithGTF has already cleared mInternalUpdate by this point, so
				// recolouring runs with the flag off; UpdateInterface changes only colours and
				// enabled states, not control values.
				UpdateInterface();
				mInternalUpdate = false;
			}

		}

		/// <summary>
		/// Keeps the enable rules in step with the checkboxes: hiding disables both the timing
		/// group and the internal-parameters checkbox, and unhiding re-enables the group only if
		/// internal parameters are off.
		/// </summary>
		private void CheckBoxHideMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;
				GroupBoxVideoParameters.Enabled = !CheckBoxHideMode.Checked && !CheckBoxUseInternalParameters.Checked;
				CheckBoxUseInternalParameters.Enabled = !CheckBoxHideMode.Checked;
				UpdateInterface();
				mInternalUpdate = false;
			}
		}

		/// <summary>
		/// Turning automatic computation on recomputes clock and rates from the current totals with
		/// the same steps as ValidateParameters; turning it off only recolours. mCoherantMode is
		/// not updated here.
		/// </summary>
		private void CheckBoxAutomaticComputation_CheckedChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				if( CheckBoxAutomaticComputation.Checked )
				{
					//Update timing parameters
					NumericUpDownPixelClock.Value = Math.Round( NumericUpDownRefreshRate.Value * HTotal * VTotal / 1000 );
					NumericUpDownHorizontalRefresh.Value = NumericUpDownPixelClock.Value / HTotal;
					NumericUpDownRefreshRate.Value = NumericUpDownPixelClock.Value * 1000 / ( HTotal * VTotal );
				}

				UpdateInterface();
				mInternalUpdate = false;
			}
		}

		/// <summary>
		/// With automatic computation on, the change goes through mCoherantMode: if accepted, the
		/// clock and both rates are copied back; otherwise the checkbox is reset to the snapshot's
		/// state, which raises this handler again, but the flag makes that call return at once.
		/// </summary>
		private void CheckBoxInterlaced_CheckedChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				if( CheckBoxAutomaticComputation.Checked )
				{
					if( mCoherantMode.UpdateInterlaced(CheckBoxInterlaced.Checked) )
					{
						//Update timing parameters
						NumericUpDownPixelClock.Value = mCoherantMode.PixelClock;
						NumericUpDownRefreshRate.Value = mCoherantMode.VerticalRefresh;
						NumericUpDownHorizontalRefresh.Value = mCoherantMode.HorizontalRefresh;
					}
					else
					{
						//else restore timing parameters
						CheckBoxInterlaced.Checked = mCoherantMode.Interlaced;
					}
				}

				UpdateInterface();
				mInternalUpdate = false;
			}
		}

		/// <summary>
		/// Polarity changes only recolour controls; no timing value is recomputed from them.
		/// </summary>
		private void CheckBoxSyncPol_CheckedChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;
				UpdateInterface();
				mInternalUpdate = false;
			}
		}

		/// <summary>
		/// Toggles only the timing group; this checkbox cannot change while the mode is hidden,
		/// since hiding disables it.
		/// </summary>
		private void CheckBoxUseInternalParameters_CheckedChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;
				GroupBoxVideoParameters.Enabled = !CheckBoxHideMode.Checked && !CheckBoxUseInternalParameters.Checked;
				UpdateInterface();
				mInternalUpdate = false;
			}		
		}

		/// <summary>
		/// With automatic computation on, recomputes the pixel clock and both rates from the
		/// totals, starting from the current refresh rate; this path does not go through
		/// mCoherantMode.
		/// </summary>
		private void HorizontalParam_TextChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				if( CheckBoxAutomaticComputation.Checked )
				{
					//Update timing parameters
					NumericUpDownPixelClock.Value = Math.Round( NumericUpDownRefreshRate.Value * HTotal * VTotal / 1000 );
					NumericUpDownHorizontalRefresh.Value = NumericUpDownPixelClock.Value / HTotal;
					NumericUpDownRefreshRate.Value = NumericUpDownPixelClock.Value * 1000 / ( HTotal * VTotal );
				}
				UpdateInterface();
				mInternalUpdate = false;
			}
		}

		/// <summary>
		/// Same recomputation for vertical fields; with totals 800 and 525 at refresh 75 it gives a
		/// clock of 31500 and a horizontal refresh of 39.375.
		/// </summary>
		private void VerticalParam_TextChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				if( CheckBoxAutomaticComputation.Checked )
				{
					//Update timing parameters
					NumericUpDownPixelClock.Value = Math.Round( NumericUpDownRefreshRate.Value * HTotal * VTotal / 1000 );
					NumericUpDownHorizontalRefresh.Value = NumericUpDownPixelClock.Value / HTotal;
					NumericUpDownRefreshRate.Value = NumericUpDownPixelClock.Value * 1000 / ( HTotal * VTotal );
				}
				UpdateInterface();
				mInternalUpdate = false;
			}
		}


		/// <summary>
		/// On a committed value the snapshot is asked to take the new clock; if accepted, both
		/// rates follow it. The clock field is then set from the snapshot in every case, so a
		/// rejected value is replaced by the last accepted one.
		/// </summary>
		private void NumericUpDownPixelClock_ValueChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				if( CheckBoxAutomaticComputation.Checked )
				{
					if( mCoherantMode.UpdatePixelClock( Convert.ToInt32(NumericUpDownPixelClock.Value) ) )
					{
						//Update timing parameters
						NumericUpDownRefreshRate.Value = mCoherantMode.VerticalRefresh;
						NumericUpDownHorizontalRefresh.Value = mCoherantMode.HorizontalRefresh;
					}

					//Restore pixel clock with mode value (could have been force to a step in coherant mode)
					NumericUpDownPixelClock.Value = mCoherantMode.PixelClock;
				}

				UpdateInterface();
				mInternalUpdate = false;
			}

		}

		/// <summary>
		/// Reacts while typing, with empty text passed as 0. Unlike the ValueChanged handler, the
		/// field is reset only on rejection, and the horizontal refresh is written through Text
		/// rather than Value.
		/// </summary>
		private void NumericUpDownPixelClock_TextChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				if( CheckBoxAutomaticComputation.Checked )
				{
					Int32 value = 0;
					if( NumericUpDownPixelClock.Text != string.Empty )
						value = GetIntFromText(NumericUpDownPixelClock.Text);

					if( mCoherantMode.UpdatePixelClock( value ) )
					{
						//Update timing parameters
						NumericUpDownRefreshRate.Value = mCoherantMode.VerticalRefresh;
						NumericUpDownHorizontalRefresh.Text = String.Format("{0}", mCoherantMode.HorizontalRefresh);
					}
					else
					{
						//Restore pixel clock with mode value (could have been force to a step in coherant mode)
						NumericUpDownPixelClock.Value = mCoherantMode.PixelClock;
					}
				}
				UpdateInterface();
				mInternalUpdate = false;
			}
		}

		/// <summary>
		/// Leaving the field writes the snapshot's clock back, so a half-typed or rejected entry
		/// does not remain.
		/// </summary>
		private void NumericUpDownPixelClock_Leave(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				if( CheckBoxAutomaticComputation.Checked )
				{
					//Restore pixel clock with mode value (could have been force to a step in coherant mode)
					NumericUpDownPixelClock.Value = mCoherantMode.PixelClock;
				}

				UpdateInterface();
				mInternalUpdate = false;
			}
		}

		/// <summary>
		/// Refresh-rate counterpart of the pixel clock handler: an accepted rate updates the clock
		/// and horizontal refresh, then the field is reset to the snapshot's rate either way.
		/// </summary>
		private void NumericUpDownRefreshRate_ValueChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				if( CheckBoxAutomaticComputation.Checked )
				{
					if( mCoherantMode.UpdateVerticalRefresh( NumericUpDownRefreshRate.Value ) )
					{
						//Update timing parameters
						NumericUpDownPixelClock.Value = mCoherantMode.PixelClock;
						NumericUpDownHorizontalRefresh.Value = mCoherantMode.HorizontalRefresh;
					}

					//Restore refresh rate with mode value (could have been force to a step in coherant mode)
					NumericUpDownRefreshRate.Value = mCoherantMode.VerticalRefresh;
				}

				UpdateInterface();
				mInternalUpdate = false;
			}

		}

		/// <summary>
		/// While typing, a rejected rate restores the snapshot's value through Text;
		/// GetDecimalFromText passes empty text as 0.
		/// </summary>
		private void NumericUpDownRefreshRate_TextChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				if( CheckBoxAutomaticComputation.Checked )
				{
					if( mCoherantMode.UpdateVerticalRefresh( GetDecimalFromText(NumericUpDownRefreshRate.Text) ) )
					{
						//Update timing parameters
						NumericUpDownPixelClock.Value = mCoherantMode.PixelClock;
						NumericUpDownHorizontalRefresh.Value = mCoherantMode.HorizontalRefresh;
					}
					else
					{
						//Restore refresh rate with mode value (could have been force to a step in coherant mode)
						NumericUpDownRefreshRate.Text = String.Format("{0}", mCoherantMode.VerticalRefresh);
					}
				}

				UpdateInterface();
				mInternalUpdate = false;
			}
		}

		/// <summary>
		/// Leaving the field resyncs it with the snapshot's vertical refresh.
		/// </summary>
		private void NumericUpDownRefreshRate_Leave(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				if( CheckBoxAutomaticComputation.Checked )
				{
					//Restore refresh rate with mode value (could have been force to a step in coherant mode)
					NumericUpDownRefreshRate.Value = mCoherantMode.VerticalRefresh;
				}

				UpdateInterface();
				mInternalUpdate = false;
			}
		}
		
		/// <summary>
		/// Same pattern for horizontal refresh: an accepted value updates the clock and vertical
		/// refresh, and the field is then reset from the snapshot.
		/// </summary>
		private void NumericUpDownHorizontalRefresh_ValueChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				if( CheckBoxAutomaticComputation.Checked )
				{
					if( mCoherantMode.UpdateHorizontalRefresh( NumericUpDownHorizontalRefresh.Value ) )
					{
						//Update timing parameters
						NumericUpDownPixelClock.Value = mCoherantMode.PixelClock;
						NumericUpDownRefreshRate.Value = mCoherantMode.VerticalRefresh;
					}

					//Restore horizontal refresh rate with mode value (could have been force to a step in coherant mode)
					NumericUpDownHorizontalRefresh.Value = mCoherantMode.HorizontalRefresh;
				}
				UpdateInterface();
				mInternalUpdate = false;
			}
		}

		/// <summary>
		/// Typed horizontal refresh; a rejection writes the snapshot's value back through Text.
		/// </summary>
		private void NumericUpDownHorizontalRefresh_TextChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				if( CheckBoxAutomaticComputation.Checked )
				{
					if( mCoherantMode.UpdateHorizontalRefresh( GetDecimalFromText(NumericUpDownHorizontalRefresh.Text) ) )
					{
						//Update timing parameters
						NumericUpDownPixelClock.Value = mCoherantMode.PixelClock;
						NumericUpDownRefreshRate.Value = mCoherantMode.VerticalRefresh;
					}
					else
					{
						//Restore horizontal refresh rate with mode value (could have been force to a step in coherant mode)
						NumericUpDownHorizontalRefresh.Text = String.Format("{0}", mCoherantMode.HorizontalRefresh);
					}
				}
				UpdateInterface();
				mInternalUpdate = false;
			}
		}

		/// <summary>
		/// Leaving the field resyncs it with the snapshot's horizontal refresh.
		/// </summary>
		private void NumericUpDownHorizontalRefresh_Leave(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				if( CheckBoxAutomaticComputation.Checked )
				{
					//Restore horizontal refresh rate with mode value (could have been force to a step in coherant mode)
					NumericUpDownHorizontalRefresh.Value = mCoherantMode.HorizontalRefresh;
				}

				UpdateInterface();
				mInternalUpdate = false;
			}
		}

		/// <summary>
		/// Width edits reach the snapshot only when the timing group is editable and automatic
		/// computation is on; otherwise only colours change. A rejected width is replaced in the
		/// text by the snapshot's width.
		/// </summary>
		private void NumericUpDownWidth_TextChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				if( CheckBoxHideMode.Checked == false && CheckBoxUseInternalParameters.Checked == false && CheckBoxAutomaticComputation.Checked )
				{
					if( mCoherantMode.UpdateWidth( GetIntFromText(NumericUpDownWidth.Text) ) )
					{
						//Update timing parameters
						NumericUpDownPixelClock.Value = mCoherantMode.PixelClock;
						NumericUpDownRefreshRate.Value = mCoherantMode.VerticalRefresh;
						NumericUpDownHorizontalRefresh.Value = mCoherantMode.HorizontalRefresh;
					}
					else
					{
						//Restore width with mode value (could have been force to a step in coherant mode)
						NumericUpDownWidth.Text = String.Format("{0}", mCoherantMode.Width);
					}
				}

				UpdateInterface();
				mInternalUpdate = false;
			}
		}

		/// <summary>
		/// Height is handled like width, with the snapshot's height restored on rejection.
		/// </summary>
		private void NumericUpDownHeight_TextChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				if( CheckBoxHideMode.Checked == false && CheckBoxUseInternalParameters.Checked == false && CheckBoxAutomaticComputation.Checked )
				{
					if( mCoherantMode.UpdateHeight( GetIntFromText(NumericUpDownHeight.Text) ) )
					{
						//Update timing parameters
						NumericUpDownPixelClock.Value = mCoherantMode.PixelClock;
						NumericUpDownRefreshRate.Value = mCoherantMode.VerticalRefresh;
						NumericUpDownHorizontalRefresh.Value = mCoherantMode.HorizontalRefresh;
					}
					else
					{
						//Restore height with mode value (could have been force to a step in coherant mode)
						NumericUpDownHeight.Text = String.Format("{0}", mCoherantMode.Height);
					}
				}

				UpdateInterface();
				mInternalUpdate = false;
			}
		}
		
		/// <summary>
		/// Porch and sync fields share one pattern: pass the typed value (empty as 0) to the
		/// snapshot, copy back the clock and both rates if accepted, or put the snapshot's value
		/// back into the field if not.
		/// </summary>
		private void NumericUpDownHorizontalFPorch_TextChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{				
				mInternalUpdate = true;

				if( CheckBoxAutomaticComputation.Checked )
				{
					if( mCoherantMode.UpdateHorizontalFrontPorch( GetIntFromText(NumericUpDownHorizontalFPorch.Text) ) )
					{
						//Update timing parameters
						NumericUpDownPixelClock.Value = mCoherantMode.PixelClock;
						NumericUpDownRefreshRate.Value = mCoherantMode.VerticalRefresh;
						NumericUpDownHorizontalRefresh.Value = mCoherantMode.HorizontalRefresh;
					}
					else
					{
						//Restore horizontal front porch with mode value (could have been force to a step in coherant mode)
						NumericUpDownHorizontalFPorch.Text = String.Format("{0}", mCoherantMode.HorizontalFPorch);
					}
				}

				UpdateInterface();
				mInternalUpdate = false;
			}
		}

		/// <summary>
		/// Horizontal sync follows the same pattern as the front porch, restoring the snapshot's
		/// sync on rejection.
		/// </summary>
		private void NumericUpDownHorizontalSync_TextChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				if( CheckBoxAutomaticComputation.Checked )
				{
					Int32 value = 0;
					if( NumericUpDownHorizontalSync.Text != string.Empty )
						value = GetIntFromText(NumericUpDownHorizontalSync.Text);

					if( mCoherantMode.UpdateHorizontalSync( value ) )
					{
						//Update timing parameters
						NumericUpDownPixelClock.Value = mCoherantMode.PixelClock;
						NumericUpDownRefreshRate.Value = mCoherantMode.VerticalRefresh;
						NumericUpDownHorizontalRefresh.Value = mCoherantMode.HorizontalRefresh;
					}
					else
					{
						//Restore horizontal sync with mode value (could have been force to a step in coherant mode)
						NumericUpDownHorizontalSync.Text = String.Format("{0}", mCoherantMode.HorizontalSync);
					}
				}

				UpdateInterface();
				mInternalUpdate = false;
			}
		}

		/// <summary>
		/// Horizontal back porch follows the same pattern, restoring the snapshot's back porch on
		/// rejection.
		/// </summary>
		private void NumericUpDownHorizontalBPorch_TextChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				if( CheckBoxAutomaticComputation.Checked )
				{
					if( mCoherantMode.UpdateHorizontalBackPorch( GetIntFromText(NumericUpDownHorizontalBPorch.Text) ) )
					{
						//Update timing parameters
						NumericUpDownPixelClock.Value = mCoherantMode.PixelClock;
						NumericUpDownRefreshRate.Value = mCoherantMode.VerticalRefresh;
						NumericUpDownHorizontalRefresh.Value = mCoherantMode.HorizontalRefresh;
					}
					else
					{
						//Restore horizontal back porch with mode value (could have been force to a step in coherant mode)
						NumericUpDownHorizontalBPorch.Text = String.Format("{0}", mCoherantMode.HorizontalBPorch);
					}
				}

				UpdateInterface();
				mInternalUpdate = false;
			}
		}

		/// <summary>
		/// Forces the sending control to an even value by subtracting the remainder, e.g. 65
		/// becomes 64 and 64 stays; the cast requires the handler to be attached only to
		/// NumericUpDown controls.
		/// </summary>
		private void NumericUpDownHorizontal_AdjustModulo(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				((NumericUpDown)sender).Value -= ((NumericUpDown)sender).Value % 2;

				mInternalUpdate = false;
			}
		}

		/// <summary>
		/// Vertical front porch: accepted edits update the clock and both rates, and rejected ones
		/// restore the snapshot's value.
		/// </summary>
		private void NumericUpDownVerticalFPorch_TextChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				if( CheckBoxAutomaticComputation.Checked )
				{
					if( mCoherantMode.UpdateVerticalFPorch( GetIntFromText(NumericUpDownVerticalFPorch.Text) ) )
					{
						//Update timing parameters
						NumericUpDownPixelClock.Value = mCoherantMode.PixelClock;
						NumericUpDownRefreshRate.Value = mCoherantMode.VerticalRefresh;
						NumericUpDownHorizontalRefresh.Value = mCoherantMode.HorizontalRefresh;
					}
					else
					{
						//Restore vertical front porch with mode value (could have been force to a step in coherant mode)
						NumericUpDownVerticalFPorch.Text = String.Format("{0}", mCoherantMode.VerticalFPorch);
					}
				}

				UpdateInterface();
				mInternalUpdate = false;
			}
		}

		/// <summary>
		/// Vertical sync follows the same pattern, restoring the snapshot's sync on rejection.
		/// </summary>
		private void NumericUpDownVerticalSync_TextChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				if( CheckBoxAutomaticComputation.Checked )
				{
					if( mCoherantMode.UpdateVerticalSync( GetIntFromText(NumericUpDownVerticalSync.Text) ) )
					{
						//Update timing parameters
						NumericUpDownPixelClock.Value = mCoherantMode.PixelClock;
						NumericUpDownRefreshRate.Value = mCoherantMode.VerticalRefresh;
						NumericUpDownHorizontalRefresh.Value = mCoherantMode.HorizontalRefresh;
					}
					else
					{
						//Restore vertical sync with mode value (could have been force to a step in coherant mode)
						NumericUpDownVerticalSync.Text = String.Format("{0}", mCoherantMode.VerticalSync);
					}
				}

				UpdateInterface();
				mInternalUpdate = false;
			}
		}

		/// <summary>
		/// Vertical back porch follows the same pattern, restoring the snapshot's back porch on
		/// rejection.
		/// </summary>
		private void NumericUpDownVerticalBPorch_TextChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate == false )
			{
				mInternalUpdate = true;

				if( CheckBoxAutomaticComputation.Checked )
				{
					if( mCoherantMode.UpdateVerticalBPorch( GetIntFromText(NumericUpDownVerticalBPorch.Text) ) )
					{
						//Update timing parameters
						NumericUpDownPixelClock.Value = mCoherantMode.PixelClock;
						NumericUpDownRefreshRate.Value = mCoherantMode.VerticalRefresh;
						NumericUpDownHorizontalRefresh.Value = mCoherantMode.HorizontalRefresh;
					}
					else
					{
						//Restore vertical back porch with mode value (could have been force to a step in coherant mode)
						NumericUpDownVerticalBPorch.Text = String.Format("{0}", mCoherantMode.VerticalBPorch);
					}
				}

				UpdateInterface();
				mInternalUpdate = false;
			}
		}

		#endregion

	}
}
