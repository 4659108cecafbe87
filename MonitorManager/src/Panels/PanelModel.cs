using System;
using System.ComponentModel;
using System.Windows.Forms;
using Matrox.Controls;
using Matrox.PowerDesk.MonitorsDB;
using ActionList;
using ActionList.Actions;

namespace MonitorManager.Panels
{
    /// <summary>
    /// A collapsing panel for managing a monitor model: its tasks, and the model settings that
    /// are written to the registry and the setup files (monitor type, digital signal format and
    /// whether the modes the model does not list are hidden).
    /// </summary>
    public partial class PanelModel : SubPanel
    {
        private ImageLink ImageLinkRemoveModel;
        private ImageLink ImageLinkAddMode;
        private ImageLink ImageLinkRemoveAllModes;
        private ImageLink ImageLinkRenameModel;
        private ImageLink ImageLinkApplyMonitor;
        private System.Windows.Forms.Label LabelModelTasks;
        private System.Windows.Forms.Label LabelModelProperties;
        private System.Windows.Forms.CheckBox CheckBoxHideUnspecifiedModes;
        private System.Windows.Forms.Label LabelMonitorTypeTitle;
        private System.Windows.Forms.ComboBox ComboBoxMonitorType;
        private System.Windows.Forms.Label LabelDigitalFormatTitle;
        private System.Windows.Forms.ComboBox ComboBoxDigitalFormat;
        /// <summary>
        /// This field hides SubPanel's private components field of the same name, so each class
        /// disposes only its own container.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The model shown; null until SetModel is called, and then nothing is written.
        /// </summary>
        private IModelInfo mModelInfo = null;

        /// <summary>
        /// Set while SetModel fills the controls, so the change handlers do not take the loaded
        /// values for user edits.
        /// </summary>
        private bool mInternalUpdate = false;

        public PanelModel( ActionList.Actions.ActionList actionList, ActionList.Actions.Action actionRemoveModel, ActionList.Actions.Action actionAddMode, ActionList.Actions.Action actionRemoveAllModes, ActionList.Actions.Action actionRenameModel, ActionList.Actions.Action actionApplyMonitor )
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Bound after InitializeComponent, which creates the links.
            actionList.SetAction( this.ImageLinkRemoveModel, actionRemoveModel );
            actionList.SetAction( this.ImageLinkAddMode, actionAddMode );
            actionList.SetAction( this.ImageLinkRemoveAllModes, actionRemoveAllModes );
            actionList.SetAction( this.ImageLinkRenameModel, actionRenameModel );
            actionList.SetAction( this.ImageLinkApplyMonitor, actionApplyMonitor );

            // Settings this package does not support are not shown.
            this.LabelMonitorTypeTitle.Visible = PackageVersionManager.MonitorTypeSupport;
            this.ComboBoxMonitorType.Visible = PackageVersionManager.MonitorTypeSupport;
            this.LabelDigitalFormatTitle.Visible = PackageVersionManager.DigitalSignalFormatSupport;
            this.ComboBoxDigitalFormat.Visible = PackageVersionManager.DigitalSignalFormatSupport;
        }

        /// <summary>
        /// Clean up any resources being used.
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

        /// <summary>
        /// Shows the model's settings. The lists hold the enum values in their declared order, so
        /// an item's index is the value's number.
        /// </summary>
        public void SetModel( IModelInfo modelInfo )
        {
            mModelInfo = modelInfo;

            mInternalUpdate = true;
            this.ComboBoxMonitorType.SelectedIndex = (int)modelInfo.MonitorType;
            this.ComboBoxDigitalFormat.SelectedIndex = (int)modelInfo.DigitalFormat;
            this.CheckBoxHideUnspecifiedModes.Checked = modelInfo.HideUnspecifiedModes;
            mInternalUpdate = false;
        }

        private void ComboBoxMonitorType_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            if( mInternalUpdate == false && mModelInfo != null )
            {
                mModelInfo.MonitorType = (MonitorType)this.ComboBoxMonitorType.SelectedIndex;
                OnDataChanged( this, EventArgs.Empty );
            }
        }

        private void ComboBoxDigitalFormat_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            if( mInternalUpdate == false && mModelInfo != null )
            {
                mModelInfo.DigitalFormat = (DigitalFormat)this.ComboBoxDigitalFormat.SelectedIndex;
                OnDataChanged( this, EventArgs.Empty );
            }
        }

        private void CheckBoxHideUnspecifiedModes_CheckedChanged( object sender, System.EventArgs e )
        {
            if( mInternalUpdate == false && mModelInfo != null )
            {
                mModelInfo.HideUnspecifiedModes = this.CheckBoxHideUnspecifiedModes.Checked;
                OnDataChanged( this, EventArgs.Empty );
            }
        }
    }
}
