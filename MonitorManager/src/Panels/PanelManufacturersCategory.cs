/*
 * A collapsible task panel for the whole collection of monitor manufacturers. It binds two image
 * links to the caller's add-manufacturer and remove-all-manufacturers actions through the shared
 * ActionList, in the same way as the single-manufacturer panel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Matrox.Controls;
using ActionList;
using ActionList.Actions;

namespace MonitorManager.Panels
{
    /// <summary>
    /// A collapsing panel for managing the collection of MonitorManufacturers.
    /// </summary>
    public partial class PanelManufacturersCategory : SubPanel
    {
        private ImageLink ImageLinkAddManufacturer;
        private ImageLink ImageLinkRemoveAllManufacturers;
        private System.Windows.Forms.Label LabelManufacturersTasks;
        private System.ComponentModel.Container components = null;

        public PanelManufacturersCategory( ActionList.Actions.ActionList actionList, ActionList.Actions.Action actionAddManufacturer, ActionList.Actions.Action actionRemoveAllManufacturer )
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Each link gets exactly one action, so passing the same action twice would make both
            // links run it.
            actionList.SetAction( this.ImageLinkAddManufacturer, actionAddManufacturer );
            actionList.SetAction( this.ImageLinkRemoveAllManufacturers, actionRemoveAllManufacturer  );
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The owned container is disposed only when disposing is true.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
    }
}
