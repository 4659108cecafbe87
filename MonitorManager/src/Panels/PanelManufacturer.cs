/*
 * A collapsible task panel for a single monitor manufacturer, shown inside a hosting panel as a
 * SubPanel. It binds four image links to the add-model, remove-all-models, remove-manufacturer and
 * rename-manufacturer actions handed in by the caller, through a shared ActionList. The panel
 * keeps no reference to the actions; the ActionList holds the pairing.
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
    /// A collapsing panel for managing a MonitorManufacturer.
    /// </summary>
    public partial class PanelManufacturer : SubPanel
    {
        private ImageLink ImageLinkAddModel;
        private ImageLink ImageLinkRemoveManufacturer;
        private ImageLink ImageLinkRemoveAllModels;
        private ImageLink ImageLinkRenameManufacturer;
        private System.Windows.Forms.Label LabelManufacturerTasks;
        private System.ComponentModel.Container components = null;

        public PanelManufacturer( ActionList.Actions.ActionList actionList, ActionList.Actions.Action actionAddModel, ActionList.Actions.Action actionRemoveAllModel, ActionList.Actions.Action actionRemoveManufacturer, ActionList.Actions.Action actionRenameManufacturer )
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // SetAction comes after InitializeComponent because the link fields have no
            // initializer and start out null.
            actionList.SetAction( this.ImageLinkAddModel, actionAddModel );
            actionList.SetAction( this.ImageLinkRemoveAllModels, actionRemoveAllModel  );
            actionList.SetAction( this.ImageLinkRemoveManufacturer, actionRemoveManufacturer );
            actionList.SetAction( this.ImageLinkRenameManufacturer, actionRenameManufacturer  );
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container is released only on an explicit Dispose, where disposing is true;
            // base.Dispose runs in both cases.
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
