using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MonitorManager.Panels
{
    /// <summary>
    /// Sub-panel to be used in a CollapsingPanel.
    /// </summary>
    public class SubPanel : System.Windows.Forms.UserControl, ISubPanel
    {
        private System.ComponentModel.Container components = null;
        
        public SubPanel()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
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
            // Runs whether or not disposing is set, so the control's own resources are released on
            // both the Dispose and the finalizer path.
            base.Dispose( disposing );
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary>
        /// The base panel never claims this; derived panels may override it to return true.
        /// </summary>
        public virtual bool PreventVisibleOff
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Event handler when data has changed so that we can make the ApplyMonitorDatabaseChanges buttons visible to the user.
        /// </summary>
        private EventHandler EventDataChanged;
        
        /// <summary>
        /// Called by the hosting panel to be informed whenever the data changed by this panel, so that we can make 
        /// the ApplyMonitorDatabaseChanges buttons visible to the user.
        /// </summary>
        public event EventHandler DataChanged
        {
            // Synchronized locks this instance for each add and remove, so two threads subscribing
            // at once cannot lose a handler. Combining delegates is not atomic on its own.
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            add
            {
                this.EventDataChanged += value;
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
            remove
            {
                this.EventDataChanged -= value;
            }
        }
        
        /// <summary>
        /// Called by the user control to inform the hosting panel that the monitor database has been updated.
        /// </summary>
        protected void OnDataChanged( object sender, EventArgs e )
        {
            // With no subscribers the field is null, and invoking it would throw a
            // NullReferenceException.
            if( this.EventDataChanged != null )
            {
                // The panel itself is passed as sender, not the sender argument, so handlers
                // always see which panel raised the change.
                this.EventDataChanged( this, e );
            }
        }
    }
}
