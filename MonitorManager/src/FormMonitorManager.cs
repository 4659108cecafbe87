/*
 * Edits a monitor database shown as a tree with four levels: a category root, manufacturers,
 * models and modes. Each node's Tag holds its PanelType, and selecting a node shows the matching
 * sub-panel. The Execute handlers of the actions change both the in-memory Manufacturers database
 * and the tree, finding entries by walking node Text up through Parent, while the Update handlers
 * enable each action from the selected node's type. Edits set mDirtyDatabase; save, open and new
 * clear it, and CheckDatabaseForDirtyness guards open, new, closing and restarts. Display adapters
 * found at construction feed the apply-model and reset actions, which write adapter registry
 * settings and can restart the system.
 */
namespace MonitorManager
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	using Matrox.Controls;
	using Matrox.PowerDesk.Escapes;
	using Matrox.PowerDesk.MonitorsDB;
	using Matrox.PowerDesk.Settings;
	using Matrox.PowerDesk.Win32Wrapper;
	using MonitorManager.Panels;

	#region class FormMonitorManager
	/// <summary>
	/// Summary description for FormMonitorManager.
	/// </summary>
	public partial class FormMonitorManager : System.Windows.Forms.Form
	{
		/// <summary>
		/// class to hold a manufacturer information ( so we can copy it to clipboard)
		/// </summary>
		[Serializable]
		private class Manufacturer
		{
			/// <summary>
			/// The fields are public as well as exposed by properties, and ActionPaste_Execute
			/// reads mModels directly. An instance is put on the clipboard in a DataObject and is
			/// read back by its type when a manufacturer is pasted onto the root node.
			/// </summary>
			public IModels mModels;
			public string mManufacturerName;


			public Manufacturer(IModels models, string manufacturerName)
			{
				mModels = models;
				mManufacturerName = manufacturerName;
			}
			public IModels Models
			{
				get
				{
					return mModels;
				}
			}
			public string ManufacturerName
			{
				get
				{
					return mManufacturerName;
				}
			}
		}

		/// <summary>
		/// class to hold a model info  (so we can copy it to clipboard)
		/// </summary>
		[Serializable]
		private class Model
		{
			/// <summary>
			/// mModelName stays writable because ActionPaste_Execute renames a pasted model in
			/// place when the target manufacturer already has a model of that name.
			/// </summary>
			public IModelInfo mModelInfo;
			public string mModelName;


			public Model(IModelInfo modelInfo, string modelName)
			{
				mModelInfo = modelInfo;
				mModelName = modelName;
			}
			public IModelInfo ModelInfo
			{
				get
				{
					return mModelInfo;
				}
			}
			public string ModelName
			{
				get
				{
					return mModelName;
				}
			}
		}

		#region class ModeNodeComparer

		/// <summary>
		/// Orders mode nodes by the text that "{0:####} x {1:###}" writes, by width first and then
		/// by height. Splitting on 'x' or 'X' leaves the spaces around each number, and
		/// Convert.ToInt32 accepts them. For example, "800 x 600" against "1024 x 768" gives 800 -
		/// 1024 = -224, so 800 x 600 sorts first. "1024 x 768" against "1024 x 600" has equal
		/// widths and gives 768 - 600 = 168.
		/// </summary>
		private class ModeNodeComparer : IComparer
		{
			public int Compare(object a , object b)
			{
				string textA = ((TreeNode)a).Text;
				string [] partsA   = textA.Split( new Char[] {'x', 'X'});

				string textB = ((TreeNode)b).Text;
				string [] partsB   = textB.Split( new Char[] {'x', 'X'});

				Size mode1 = new Size(Convert.ToInt32(partsA[0]), Convert.ToInt32(partsA[1]));
				Size mode2 = new Size(Convert.ToInt32(partsB[0]), Convert.ToInt32(partsB[1]));

				// Only the sign of the difference matters to the sorter. A negative value places a
				// before b.
				int result = mode1.Width - mode2.Width;
				if (result == 0)
				{
					result = mode1.Height - mode2.Height;
				}

				return result;
			}
		}
		#endregion
		#region Member Variable

		/// <summary>
		/// Holds the database that the tree mirrors. CreateNewDatabase, a successful open and the
		/// constructor's load each replace the whole instance, and every tree-building method reads
		/// it by manufacturer and model name.
		/// </summary>
		private Manufacturers mMonitorDB;
		private PanelManufacturersCategory mPanelManufacturersCategory;
		private PanelManufacturer mPanelManufacturer;
		private PanelModel mPanelModel;
		private PanelMode mPanelMode;
		/// <summary>
		/// Holds the sub-panel last made visible by ShowSubPanel. While its PreventVisibleOff is
		/// true, this form blocks tree selection changes, apply-model, modify-setup and closing.
		/// </summary>
		private ISubPanel mCurrentPanel;
		/// <summary>
		/// Holds the node last accepted by TreeViewMonitors_AfterSelect. It is used to restore the
		/// selection while the panel is busy, and OnDataChanged uses it as the mode node being
		/// edited.
		/// </summary>
		private TreeNode mCurrentNode;
		/// <summary>
		/// Holds the path of the open database. An empty string means the database is unnamed, so
		/// Save is disabled and CheckDatabaseForDirtyness falls back to Save As.
		/// </summary>
		private string mDatabaseName;
		/// <summary>
		/// Maps an adapter device name (key) to its device string (value) and is filled only by the
		/// constructor. A count of zero disables the apply and reset actions and can close the
		/// window on load.
		/// </summary>
		private Hashtable mCompatibleAdapter;
		/// <summary>
		/// The keys read through this editor match the ones that the confirmation menu handlers
		/// write. A missing key defaults to true, so every prompt is shown until the user turns it
		/// off.
		/// </summary>
		private RegistrySettingsEditor mConfirmationSettingEditor;
		private RegistrySettingsEditor mGlobalSettingsEditor;
		/// <summary>
		/// Set by every change to the database or tree, and cleared by save, open, new and the No
		/// answer in CheckDatabaseForDirtyness.
		/// </summary>
		private bool mDirtyDatabase;

		/// <summary>
		/// Provides InitialDB, the database loaded when no file is given, and ModeArray, the modes
		/// copied into each newly added model.
		/// </summary>
		private XMLInitialSettings mInitialSettings;
		#endregion
		#region Windows Control 

		private System.Windows.Forms.Panel PanelMonitors;
		private System.Windows.Forms.MainMenu MainMenu;
		private System.Windows.Forms.ContextMenu ContextMenuTreeView;
		private System.Windows.Forms.TreeView TreeViewMonitors;
		private System.Windows.Forms.Label LabelTreeView;
		private System.Windows.Forms.MenuItem MenuItemFile;
		private System.Windows.Forms.MenuItem MenuItemOpen;
		private System.Windows.Forms.MenuItem MenuItemSave;
		private System.Windows.Forms.MenuItem MenuItemImport;
		private System.Windows.Forms.MenuItem MenuItemExit;
		private System.Windows.Forms.MenuItem MenuItemFileSeparator;
		private System.Windows.Forms.MenuItem MenuItemEdit;
		private System.Windows.Forms.MenuItem MenuItemHelp;
		private System.Windows.Forms.MenuItem MenuItemAbout;
		private System.Windows.Forms.MenuItem MenuItemContextAddManufacturers;
		private System.Windows.Forms.MenuItem MenuItemContextDeleteManufacturer;
		private System.Windows.Forms.MenuItem MenuItemContextAddModel;
		private System.Windows.Forms.MenuItem MenuItemContextDeleteModel;
		private System.Windows.Forms.MenuItem MenuItemNew;
		private System.Windows.Forms.MenuItem MenuItemSaveAs;
		private System.Windows.Forms.MenuItem MenuItemContextRenameManufacturer;
		private System.Windows.Forms.MenuItem MenuItemContextRenameModel;
		private System.Windows.Forms.ImageList ImageListTreeView;
		private ActionList.Actions.Action ActionAddManufacturer;
		private ActionList.Actions.Action ActionRenameManufacturer;
		private ActionList.Actions.Action ActionRemoveManufacturer;
		private ActionList.Actions.Action ActionRemoveAllManufacturers;
		private ActionList.Actions.Action ActionAddModel;
		private ActionList.Actions.Action ActionRenameModel;
		private ActionList.Actions.Action ActionRemoveModel;
		private ActionList.Actions.Action ActionRemoveAllModel;
		private System.Windows.Forms.Splitter SplitterMonitors;
		private System.Windows.Forms.Panel PanelContainer;
		private ActionList.Actions.Action ActionAddMode;
		private ActionList.Actions.Action ActionRemoveMode;
		private ActionList.Actions.Action ActionRemoveAllModes;
		private System.Windows.Forms.MenuItem MenuItemContextAddMode;
		private System.Windows.Forms.MenuItem MenuItemContextRemoveAllMode;
		private System.Windows.Forms.MenuItem MenuItemActions;
		private System.Windows.Forms.MenuItem MenuItemAddManufacturer;
		private System.Windows.Forms.MenuItem MenuItemRenameManufacturer;
		private System.Windows.Forms.MenuItem MenuItemRemoveManufacturer;
		private System.Windows.Forms.MenuItem MenuItemAddModel;
		private System.Windows.Forms.MenuItem MenuItemRenameModel;
		private System.Windows.Forms.MenuItem MenuItemRemoveModel;
		private System.Windows.Forms.MenuItem MenuItemAddMode;
		private System.Windows.Forms.MenuItem MenuItemRemoveMode;
		private System.Windows.Forms.MenuItem MenuItemRemoveAllMode;
		private System.Windows.Forms.MenuItem MenuItemRemoveAllManufacturers;
		private System.Windows.Forms.MenuItem MenuItemRemoveAllModels;
		private System.Windows.Forms.MenuItem MenuItemSeparatorManufacturersModels;
		private System.Windows.Forms.MenuItem MenuItemSeparatorModelsModes;
		private System.Windows.Forms.MenuItem MenuItemContextRemoveMode;
		private System.Windows.Forms.MenuItem MenuItemContextRemoveAllManufacturers;
		private System.Windows.Forms.MenuItem MenuItemContextRemoveAllModels;
		private ActionList.Actions.Action ActionNew;
		private ActionList.Actions.Action ActionOpen;
		private ActionList.Actions.Action ActionSave;
		private ActionList.Actions.Action ActionSaveAs;
		private ActionList.Actions.Action ActionExit;
		private ActionList.Actions.Action ActionImport;
		private System.Windows.Forms.ImageList ImageListToolbar;
		private ActionList.Actions.Action ActionExportModelToXML;
		private ActionList.Actions.Action ActionApplyMonitor;
		private System.Windows.Forms.MenuItem MenuItemApplyModel;
		private ActionList.Actions.ActionList ActionListActions;
		private ActionList.Actions.Action ActionCut;
		private ActionList.Actions.Action ActionCopy;
		private ActionList.Actions.Action ActionPaste;
		private System.Windows.Forms.MenuItem MenuItemCut;
		private System.Windows.Forms.MenuItem MenuItemCopy;
		private System.Windows.Forms.MenuItem MenuItemPaste;
		private System.Windows.Forms.MenuItem MenuItemContextCut;
		private System.Windows.Forms.MenuItem MenuItemContextCopy;
		private System.Windows.Forms.MenuItem MenuItemContextPaste;
		private System.Windows.Forms.MenuItem MenuItemViewToolbar;
		private System.Windows.Forms.MenuItem MenuItemApplyMonitor;
		private System.Windows.Forms.MenuItem MenuItemContextSeparatorManufacturersModels;
		private System.Windows.Forms.MenuItem MenuItemContextSeparatorModelsModes;
		private System.Windows.Forms.MenuItem MenuItemContextSeparatorModesEdit;
		private System.Windows.Forms.Panel PanelToolbar;
		private System.Windows.Forms.MenuItem MenuItemImportExitSeparator;
		private System.Windows.Forms.MenuItem MenuItemView;
		private System.Windows.Forms.MenuItem MenuItemAdvanced;
		private System.Windows.Forms.MenuItem MenuItemExportToXML;
		private System.Windows.Forms.MenuItem MenuItemContextExportToXML;
		private ActionList.Actions.Action ActionResetMatroxMonitor;
		private System.Windows.Forms.MenuItem MenuItemResetMatroxMonitor;
		private System.Windows.Forms.MenuItem MenuItemShowConfirmationDlg;
		private System.Windows.Forms.MenuItem MenuItemConfirmRemoveManufacturer;
		private System.Windows.Forms.MenuItem MenuItemConfirmRemoveModel;
		private System.Windows.Forms.MenuItem MenuItemConfirmRemoveMode;
		private System.Windows.Forms.MenuItem MenuItemConfirmRemoveAllManufacturers;
		private System.Windows.Forms.MenuItem MenuItemConfirmRemoveAllModels;
		private System.Windows.Forms.MenuItem MenuItemConfirmRemoveAllModes;
		private System.Windows.Forms.MenuItem MenuItemConfirmApplyModel;
		private System.Windows.Forms.MenuItem MenuItemConfirmResetMonitor;
		private System.Windows.Forms.MenuItem MenuItemDisclaimer;
		private System.Windows.Forms.MenuItem MenuItemConfirmRemoveSingleAll;
		private System.Windows.Forms.MenuItem MenuItemSeparatorConfirmAllAction;
		private System.Windows.Forms.MenuItem MenuItemDisclaimerAboutSeparator;
		private System.Windows.Forms.Button ButtonSaveAs;
		private System.Windows.Forms.Button ButtonNew;
		private System.Windows.Forms.Button ButtonOpen;
		private System.Windows.Forms.Button ButtonSave;
		private System.Windows.Forms.Button ButtonImport;
		private System.Windows.Forms.Button ButtonAddManufacturer;
		private System.Windows.Forms.Button ButtonRemoveManufacturer;
		private System.Windows.Forms.Button ButtonRenameManufacturer;
		private System.Windows.Forms.Button ButtonRemoveAllManufacturers;
		private System.Windows.Forms.Button ButtonAddModel;
		private System.Windows.Forms.Button ButtonRemoveModel;
		private System.Windows.Forms.Button ButtonRenameModel;
		private System.Windows.Forms.Button ButtonRemoveAllModels;
		private System.Windows.Forms.Button ButtonApplyModel;
		private System.Windows.Forms.Button ButtonAddMode;
		private System.Windows.Forms.Button ButtonRemoveMode;
		private System.Windows.Forms.Button ButtonRemoveAllModes;
		private System.Windows.Forms.MenuItem MenuItemHelpTopic;
		private System.Windows.Forms.MenuItem MenuItemHelpDisclaimerSeparator;

		private FormAppearanceSaver.FormAppearanceSaver FormAppearanceSaver;
		private ActionList.Actions.Action ActionModifySetup;
		private System.Windows.Forms.MenuItem MenuItemModifySetup;
		private System.Windows.Forms.MenuItem MenuItemConfirmModifySetup;
		private System.ComponentModel.IContainer components;
		#endregion

		#region Constructor & Destructor

		/// <summary>
		/// The order of steps matters here. Controls exist only after InitializeComponent, and the
		/// sub-panels are added before ShowSubPanel and CreateNewDatabase so that a panel matching
		/// the root node's type can be found. The database is created empty before any file is
		/// loaded, so a failed read still leaves a usable root node and an empty database.
		/// </summary>
		public FormMonitorManager(string databaseName)
		{
			mCurrentPanel = null;
			mCurrentNode =null;
			mDatabaseName = string.Empty;
			mDirtyDatabase = false;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// We need to set the text of the form here
			// Because we can  have multiple instance running and we need to give the slaves a different name
			this.Text += " " + PackageVersionManager.Suffix ;

			// Fetch the saved setting
			mGlobalSettingsEditor = new RegistrySettingsEditor(Microsoft.Win32.Registry.CurrentUser, Registry.SubKey.Settings);
			// The registry value is cast to bool, and the default of true shows the toolbar the
			// first time the application runs.
			MenuItemViewToolbar.Checked = (bool)mGlobalSettingsEditor.GetSetting("Toolbar", true);
			PanelToolbar.Visible = MenuItemViewToolbar.Checked;

            // Each menu check below mirrors one stored key. The action handlers read the same keys
            // again when they run, so a toggled menu item takes effect at once.
            mConfirmationSettingEditor = new RegistrySettingsEditor(Microsoft.Win32.Registry.CurrentUser, Registry.SubKey.Confirmations);

			// Add a check to the "Confirm every release" menu Item
			MenuItemConfirmRemoveManufacturer.Checked = (bool)mConfirmationSettingEditor.GetSetting("RemoveManufacturer", true);
			MenuItemConfirmRemoveModel.Checked = (bool)mConfirmationSettingEditor.GetSetting("RemoveModel", true);
			MenuItemConfirmRemoveMode.Checked = (bool)mConfirmationSettingEditor.GetSetting("RemoveMode", true);

			MenuItemConfirmRemoveAllManufacturers.Checked = (bool)mConfirmationSettingEditor.GetSetting("RemoveAllManufacturers", true);
			MenuItemConfirmRemoveAllModels.Checked = (bool)mConfirmationSettingEditor.GetSetting("RemoveAllModels", true);
			MenuItemConfirmRemoveAllModes.Checked = (bool)mConfirmationSettingEditor.GetSetting("RemoveAllModes", true);

			MenuItemConfirmApplyModel.Checked = (bool)mConfirmationSettingEditor.GetSetting("ApplyModel", true);
			MenuItemConfirmResetMonitor.Checked = (bool)mConfirmationSettingEditor.GetSetting("ResetProfile", true);
			MenuItemConfirmModifySetup.Checked = (bool)mConfirmationSettingEditor.GetSetting("ModifySetup", true);

			// Creates the four sub-panels and adds them to PanelContainer hidden and disabled.
			// ShowSubPanel then reveals the one for the root node.
			AddAllSubPanelToForm();

			ShowSubPanel(PanelType.ManufacturersCategory);

			// Create a new database to initialize mMonitorDB.
			CreateNewDatabase();

			// The name is assigned only after CreateNewDatabase, and the catch block below resets
			// it if the file cannot be read.
			mDatabaseName = databaseName;

			mInitialSettings = new XMLInitialSettings();

			// Without a file argument, the initial database from XMLInitialSettings is loaded if
			// one is named. Otherwise the empty database stays, as it does, unnamed, when the file
			// cannot be read.
			try
			{
				if (mDatabaseName == String.Empty)
				{
					if (mInitialSettings.InitialDB != String.Empty)
					{
						FileSettingsReader reader = new FileSettingsReader(mInitialSettings.InitialDB);
						// mMonitorDB is replaced only if FromReader returns. If it throws, the
						// empty database from CreateNewDatabase stays, with its tree.
						mMonitorDB = Manufacturers.FromReader(reader);
						PopulateTreeViewWithDB();
					}
				}
				else
				{
					FileSettingsReader reader = new FileSettingsReader(mDatabaseName);
					mMonitorDB = Manufacturers.FromReader(reader);
					PopulateTreeViewWithDB();
				}
			}
			catch
			{
				// Clearing the name keeps Save disabled, so the unreadable file is never written
				// over by the empty database.
				mDatabaseName = String.Empty;
				string message = StaticManagers.StringManager.GetString("InvalidFile.Message");
				string caption = StaticManagers.StringManager.GetString("InvalidFile.Caption");
				// Shown once the window loads: a dialog here would run the actions' updates on a
				// half-built window.
				Load += delegate { MessageBoxEx.Show(this,message,caption,MessageBoxExButtons.OK); };
			}


			// A freshly loaded or empty database counts as unchanged, even though building the
			// tree may have selected nodes.
			mDirtyDatabase = false;

			// Collects the adapters that this tool can configure. Later actions use the keys as
			// device names for registry writes.
			mCompatibleAdapter = new Hashtable();
			Win32Display.DISPLAY_DEVICE device = new Win32Display.DISPLAY_DEVICE();
			// EnumDisplayDevices requires cb to hold the structure size before the call, and the
			// same structure is reused for every index.
			device.cb = Marshal.SizeOf(device);

			if (Environment.OSVersion.Version.Major >= 5)
			{
				// Enumeration walks increasing device indices and stops at the first index for
				// which EnumDisplayDevices returns false.
				for (int id = 0; Win32Display.EnumDisplayDevices(null, id, ref device, 0); id++)
				{
					// Devices with bit 8 set in StateFlags are skipped, and the remaining ones
					// must also pass Escape.IsSupported.
					if ((device.StateFlags & 8) == 0)
					{
						if (Escape.IsSupported(device.DeviceName))
						{
								// If We have to prevent Medical Usage and Board is Medical do not add it in the list
							if  (PackageVersionManager.PreventMedicalUsage && BoardIsMedical(device.DeviceName))
							{
								//do not add it
							}
							else
							{
							// The device name is stored as the key and its descriptive string as
							// the value. FormApplyModel receives the whole table.
							mCompatibleAdapter.Add(device.DeviceName, device.DeviceString);
						}
					}
				}
			}
			}
			else
			{
				// For OS Verison < 5, we will look at the primaty adapter
				if (Escape.IsSupported(null))
				{
					// This check takes the same exclusion as the branch above, with null standing
					// for the primary adapter.
					if  (PackageVersionManager.PreventMedicalUsage && BoardIsMedical(null))
					{
					//do not add it
				}
					else
				{
						// Before version 5, only the primary adapter is checked. The
						// DISPLAY_DEVICE here was never filled in, so the adapter is named
						// "DISPLAY", as BoardIsMedical names the primary adapter.
						mCompatibleAdapter.Add("DISPLAY", device.DeviceString);
					}
				}
			}
		}
 
		/// <summary>
		/// A null name is turned into "DISPLAY", the same name the older-OS branch stores for the
		/// primary adapter. The result is true only when the driver reports a PackageID of 1.
		/// </summary>
		bool BoardIsMedical(string displayName)
		{
			DriverInfo driverInfo = null;
			if (displayName == null)
			{
				driverInfo = new DriverInfo("DISPLAY");
			}
			else
			{
				driverInfo = new DriverInfo(displayName );		
			}
			return driverInfo.PackageID == 1;  
		}
		
		/// <summary>
		/// Disposes the designer's component container before the base form releases its own
		/// resources.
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

		#region Function

		void AddAllSubPanelToForm()
		{
			// Clearing first means that the container holds only these four panels, which
			// ShowSubPanel relies on when it casts every control's Tag.
			PanelContainer.Controls.Clear();

			// Create all the panel
			mPanelManufacturersCategory = new PanelManufacturersCategory(this.ActionListActions,this.ActionAddManufacturer,this.ActionRemoveAllManufacturers);
			// Each panel receives the shared action list and the actions that its own buttons
			// trigger, so panel buttons and menus run the same Execute and Update handlers.
			mPanelManufacturer = new PanelManufacturer(this.ActionListActions,this.ActionAddModel,this.ActionRemoveAllModel,this.ActionRemoveManufacturer,this.ActionRenameManufacturer);
			mPanelModel = new PanelModel(this.ActionListActions,this.ActionRemoveModel, this.ActionAddMode,this.ActionRemoveAllModes, this.ActionRenameModel,this.ActionApplyMonitor);
			mPanelMode = new PanelMode (this.ActionListActions,this.ActionRemoveMode );

			// Add all the panel in the container
			AddSubPanel(mPanelManufacturersCategory,PanelType.ManufacturersCategory);
			AddSubPanel(mPanelManufacturer,PanelType.Manufacturer);
			AddSubPanel(mPanelModel,PanelType.Model);
			AddSubPanel(mPanelMode,PanelType.Mode);
		}

		/// <summary>
		/// The panel's Tag stores its PanelType for ShowSubPanel to match on. Each panel starts
		/// hidden and disabled, and its DataChanged event is routed to OnDataChanged.
		/// </summary>
		void AddSubPanel(Control panel, PanelType panelType)
		{
			panel.Tag = panelType;
			panel.Dock = DockStyle.Fill;
			panel.Location= PanelContainer.Location;
			panel.Size = PanelContainer.Size;
			PanelContainer.Controls.Add(panel);
			panel.Visible = false;
			panel.Enabled = false;

			((ISubPanel) panel).DataChanged += new System.EventHandler(OnDataChanged);
		}

		/// <summary>
		/// Works in two passes: the first hides and disables everything, and the second shows the
		/// panel whose Tag equals panelType. If no panel matches, mCurrentPanel keeps its previous
		/// value.
		/// </summary>
		void ShowSubPanel(PanelType panelType)
		{
			foreach (Control c in PanelContainer.Controls)
			{
				c.Visible = false ;
				c.Enabled = false ;
			}

			foreach (Control c in PanelContainer.Controls)
			{
				// The unboxing cast requires every control in PanelContainer to carry a PanelType
				// Tag, which only AddSubPanel sets.
				if ((PanelType) c.Tag == panelType)
				{
					c.Enabled = true ;
					c.Visible = true;
					mCurrentPanel = (ISubPanel)c;
				}
			}
		}

		/// <summary>
		/// Create a new Monitor Database
		/// </summary>
		private void CreateNewDatabase()
		{
			// Replaces the database and the tree together. This root uses the literal
			// "Manufacturers", whereas PopulateTreeViewWithDB takes the root text from the string
			// resources.
			mMonitorDB = new Manufacturers();

			TreeNode root = new TreeNode("Manufacturers");
			root.Tag = PanelType.ManufacturersCategory;

			TreeViewMonitors.Nodes.Clear();
			TreeViewMonitors.Nodes.Add(root);

			// A selected node is needed because every Update handler reads SelectedNode.Tag.
			TreeViewMonitors.SelectedNode = root;
		}

		/// <summary>
		/// Return a unique name based on baseName
		/// </summary>
		/// <param name="baseName">base name to use</param>
		/// <param name="existingNames">existing names that we have to avoid</param>
		/// <returns>a new unique name</returns>
		private string GetUniqueName(string baseName , string [] existingNames)
		{
			// Always returns a suffixed name, even when baseName itself is free. For example, with
			// baseName "Model" and the existing names "Model (1)" and "Model (2)", the loop tries
			// "Model (1)" and then "Model (2)", and returns "Model (3)".
			int suffix = 1;
			string newName;
			bool nameExist;
			do
			{
				newName = string.Format("{0} ({1:####})",baseName, suffix++);
				nameExist = false;
				// The comparison is exact and case-sensitive, and the whole list is scanned for
				// each candidate.
				foreach (string name in existingNames)
				{
					if (name == newName)
					{
						nameExist = true;
					}
				}
			}while (nameExist);
			return newName;
		}

		#endregion

		#region Action & Update

		/// <summary>
		/// A right-click selects the node under the pointer before the context menu opens.
		/// ForceUpdate then re-runs the Update handlers so that the menu items' Enabled state,
		/// which ContextMenuTreeView_Popup turns into visibility, reflects that node.
		/// </summary>
		private void TreeViewMonitors_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				TreeNode node = TreeViewMonitors.GetNodeAt(e.X,e.Y);
				if (node != null)
				{
					TreeViewMonitors.SelectedNode = node;
					ActionListActions.ForceUpdate();
				}
			}
		}

		private void TreeViewMonitors_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			// The label is null when the user ends editing without changing the text, so nothing
			// is renamed in that case.
			if (e.CancelEdit == false
				&& e.Label != null )
			{
				// Only manufacturer and model nodes are renamed in the database, because mode node
				// text is derived from the mode's size.
				switch ((PanelType) e.Node.Tag)
				{
						// Changing the label only affect for manufacturer and model
					case PanelType.Manufacturer :
						if (mMonitorDB.Contains(e.Label))
						{
							string message = StaticManagers.StringManager.GetString("ManufacturerAlreadyExist.Message");
							string caption = StaticManagers.StringManager.GetString("ManufacturerAlreadyExist.Caption");
							message = String.Format(message,e.Label);
							MessageBoxEx.Show(this,message,caption,MessageBoxExButtons.OK);
							// Cancelling the edit restores the node's previous text, so the tree
							// and the database keep the same name.
							e.CancelEdit = true;
						}
						else
						{
							// The database is keyed by name, so the rename uses the old node text
							// before the node is updated.
							mMonitorDB.RenameManufacturer(e.Node.Text,e.Label);
							e.Node.Text = e.Label;
							// Re-sorting keeps manufacturers in the same order that
							// PopulateTreeViewWithDB would produce.
							TreeNodesSorter.Sort(e.Node.Parent.Nodes);
								mDirtyDatabase = true;
						}
						break;
					case PanelType.Model :
						{
							// The model's manufacturer is found by its parent node's text, because
							// the database has no link from a model node to its data.
							IModels models = mMonitorDB.GetModels(e.Node.Parent.Text);
							if (models.Contains(e.Label))
							{
								string message = StaticManagers.StringManager.GetString("ModelAlreadyExist.Message");
								string caption = StaticManagers.StringManager.GetString("ModelAlreadyExist.Caption");
								message = String.Format(message,e.Label);
								MessageBoxEx.Show(this,message,caption,MessageBoxExButtons.OK);
								e.CancelEdit = true;
							}
							else
							{
								models.RenameModel(e.Node.Text,e.Label);
								e.Node.Text = e.Label;
								TreeNodesSorter.Sort(e.Node.Parent.Nodes);
								mDirtyDatabase = true;
							}
						}
						break;
				}
			}
		}

		private void TreeViewMonitors_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			/// Warn us when we click on another node of treeView
			if (mCurrentNode == null || mCurrentNode != TreeViewMonitors.SelectedNode)
			{
				// While the panel is busy, the previous node is selected again and the panel is
				// left unchanged.
				if (mCurrentPanel != null && mCurrentPanel.PreventVisibleOff)
				{
					// Warn us while the Panel is busy the slection can be changed nevertheless because we want
					// to use the tree view selection for the panel event that are triggerd.
					// We then put back the selection node for the treeview to hold where we will remain.
					TreeViewMonitors.SelectedNode = mCurrentNode;
					return;
				}
				
				TreeViewMonitors.SelectedNode.Expand();

				// LabelEdit is y default to false. We need to set it to true 
				// when we are on a node that the user can edit
				if ((PanelType) TreeViewMonitors.SelectedNode.Tag == PanelType.Manufacturer
					|| (PanelType) TreeViewMonitors.SelectedNode.Tag == PanelType.Model
					)
				{
						TreeViewMonitors.LabelEdit = true;
					}
				else
				{
					TreeViewMonitors.LabelEdit = false;
				}
				
				// Loads the model panel from the database before it is shown, by looking up the
				// manufacturer name and then the model name.
				if ((PanelType) TreeViewMonitors.SelectedNode.Tag == PanelType.Model)
				{
					TreeNode nodeModel = TreeViewMonitors.SelectedNode;
					TreeNode nodeManufacturer = nodeModel.Parent;	
					
					IModels models = mMonitorDB.GetModels(nodeManufacturer.Text);
					IModelInfo modelInfo = models.GetModelInfo(nodeModel.Text);
					mPanelModel.SetModel(modelInfo);
				}
				
				if ((PanelType) TreeViewMonitors.SelectedNode.Tag == PanelType.Mode)
				{
					TreeNode nodeMode = TreeViewMonitors.SelectedNode;
					TreeNode nodeModel = nodeMode.Parent;	
					TreeNode nodeManufacturer = nodeModel.Parent;

					IModels models = mMonitorDB.GetModels(nodeManufacturer.Text);
					IModelInfo modelInfo = models.GetModelInfo(nodeModel.Text);
					// The node's Index is passed as the mode's position in ModesArray, so it
					// refers to the place of the mode among its siblings as sorted by
					// ModeNodeComparer.
					mPanelMode.SetMode(modelInfo.ModesArray ,nodeMode.Index);
				}
			}

			// mCurrentNode is updated only once the selection has been accepted, so the busy-panel
			// branch above always restores the last accepted node.
			mCurrentNode = TreeViewMonitors.SelectedNode;
			// Show the panel corresponding to the selected node
			ShowSubPanel((PanelType) TreeViewMonitors.SelectedNode.Tag);
		}

		#region 	ContextMenuTreeView

		/// <summary>
		/// Hides every item whose action is disabled, then sets the separators by node type,
		/// overriding the visibility that the loop gave them.
		/// </summary>
		private void ContextMenuTreeView_Popup(object sender, System.EventArgs e)
		{
			foreach (MenuItem menuItem in ContextMenuTreeView.MenuItems)
			{
				menuItem.Visible = menuItem.Enabled;
			}

			switch ((PanelType) TreeViewMonitors.SelectedNode.Tag)
			{
					// Change the separator view according to selected node
				case PanelType.ManufacturersCategory :
					MenuItemContextSeparatorManufacturersModels.Visible = false;
					MenuItemContextSeparatorModelsModes.Visible = false;
					MenuItemContextSeparatorModesEdit.Visible = true;
					break;
				case PanelType.Manufacturer :
					MenuItemContextSeparatorManufacturersModels.Visible = true;
					MenuItemContextSeparatorModelsModes.Visible = false;
					MenuItemContextSeparatorModesEdit.Visible = true;
					break;
				case PanelType.Model :
					MenuItemContextSeparatorManufacturersModels.Visible = false;
					MenuItemContextSeparatorModelsModes.Visible = true;
					MenuItemContextSeparatorModesEdit.Visible = true;
					break;
				case PanelType.Mode :
					MenuItemContextSeparatorManufacturersModels.Visible = false;
					MenuItemContextSeparatorModelsModes.Visible = false;
					MenuItemContextSeparatorModesEdit.Visible = true;
					break;
				default:
					break;
			}
		}
		#endregion

		#region 	Menu File
		/// <summary>
		/// Close raises FormMonitorManager_Closing, which may cancel for unsaved changes or a busy
		/// panel.
		/// </summary>
		private void MenuItemExit_Click(object sender, System.EventArgs e)
		{
				this.Close();
		}
		#endregion

		#region ActionManufacturer


		/// <summary>
		/// The new manufacturer gets a unique placeholder name and goes under the root. Label
		/// editing starts at once, so the name the user types reaches the database through
		/// TreeViewMonitors_AfterLabelEdit.
		/// </summary>
		private void ActionAddManufacturer_Execute(object sender, System.EventArgs e)
		{
			// Add a manuafacturer and make sure that it has a unique name
			string baseName = StaticManagers.StringManager.GetString("Manufacturer.BaseName");
			string uniqueName = GetUniqueName(baseName,mMonitorDB.GetManufacturersName());
			mMonitorDB.AddManufacturer(uniqueName);

			TreeNode manufacturerNode = new TreeNode (uniqueName);
			manufacturerNode.Tag = PanelType.Manufacturer;
			TreeViewMonitors.Nodes[0].Nodes.Add (manufacturerNode);
			TreeViewMonitors.Nodes[0].Expand();

			TreeViewMonitors.SelectedNode= manufacturerNode;
			// BeginEdit needs LabelEdit enabled. The selection change may not have set it yet.
			TreeViewMonitors.LabelEdit = true;
			manufacturerNode.BeginEdit();

			mDirtyDatabase = true;
		}

		void ActionAddManufacturer_Update(object sender, System.EventArgs e)
		{
			// Adding is possible only while the root node is selected.
			ActionAddManufacturer.Enabled = (mMonitorDB != null && (PanelType) TreeViewMonitors.SelectedNode.Tag == PanelType.ManufacturersCategory);
		}



		/// <summary>
		/// Renaming only starts the in-place edit. The database change and the duplicate check
		/// happen in TreeViewMonitors_AfterLabelEdit.
		/// </summary>
		private void ActionRenameManufacturer_Execute(object sender, System.EventArgs e)
		{
			// I did not find a way to do it trough ActionList and binding
			// So we ust implement the direct code
			if (TreeViewMonitors.SelectedNode != null)
			{
				TreeViewMonitors.SelectedNode.BeginEdit();
			}

		}

		private void ActionRenameManufacturer_Update(object sender, System.EventArgs e)
		{
			ActionRenameManufacturer.Enabled = ((PanelType) TreeViewMonitors.SelectedNode.Tag == PanelType.Manufacturer);
		}

		private void ActionRemoveManufacturer_Execute(object sender, System.EventArgs e)
		{
			string message = StaticManagers.StringManager.GetString("DeleteManufacturer.Message");
			string caption = StaticManagers.StringManager.GetString("Delete.Caption");

			// When confirmation is turned off, the short-circuit skips the dialog and the
			// manufacturer is removed at once.
			if (!(bool) mConfirmationSettingEditor.GetSetting("RemoveManufacturer", true)
				|| MessageBoxEx.Show(this,
				message,
				caption,
				MessageBoxExButtons.YesNo) == DialogResultEx.Yes)
			{
				// I did not find a way to do it trough ActionList and binding
				// So we ust implement the direct code
				if (TreeViewMonitors.SelectedNode!= null)
				{
					// The name is read before the node is removed. RemoveSelectedNode then moves
					// the selection to another node.
					string name = TreeViewMonitors.SelectedNode.Text;
					RemoveSelectedNode();

					mMonitorDB.DeleteManufacturer(name);

					mDirtyDatabase = true;
				}
			}
		}

		private void ActionRemoveManufacturer_Update(object sender, System.EventArgs e)
		{
			ActionRemoveManufacturer.Enabled = ((PanelType) TreeViewMonitors.SelectedNode.Tag == PanelType.Manufacturer);
		}
		private void ActionRemoveAllManufacturers_Execute(object sender, System.EventArgs e)
		{
			string message = StaticManagers.StringManager.GetString("DeleteAllManufacturers.Message");
			string caption = StaticManagers.StringManager.GetString("Delete.Caption");

			if (!(bool) mConfirmationSettingEditor.GetSetting("RemoveAllManufacturers", true)
				|| MessageBoxEx.Show(this,
				message,
				caption,
				MessageBoxExButtons.YesNo) == DialogResultEx.Yes)
			{
				// Removing all manufacturers discards the database and rebuilds the root node
				// instead of deleting entries one by one.
				CreateNewDatabase();
				mDirtyDatabase = true;
			}
		}

		private void ActionRemoveAllManufacturers_Update(object sender, System.EventArgs e)
		{
			// Enabled only on the root node, and only when it has at least one manufacturer.
			ActionRemoveAllManufacturers.Enabled = ((PanelType) TreeViewMonitors.SelectedNode.Tag == PanelType.ManufacturersCategory
				&& TreeViewMonitors.SelectedNode.Nodes.Count >0);
		}

		#endregion
		#region ActionModel

		/// <summary>
		/// The Update handler allows this only on a manufacturer node, so the selected node is
		/// taken to be the manufacturer.
		/// </summary>
		private void ActionAddModel_Execute(object sender, System.EventArgs e)
		{
			// Get the current manufacturer
			TreeNode manufacturerNode  = TreeViewMonitors.SelectedNode;

			// Make sure that the new model name is Unique
			IModels models = mMonitorDB.GetModels(manufacturerNode.Text);
			string baseName = StaticManagers.StringManager.GetString("Model.BaseName");
			string uniqueName = GetUniqueName(baseName, models.GetModelsName());

			models.AddModel(uniqueName);

			// Set it's default initial setting to the model that we just created ( That will set or reset all it's mode)
			IModelInfo modelInfo = models.GetModelInfo(uniqueName);
			// Copying the initial settings' modes gives every new model a preset list of modes
			// instead of an empty one.
			modelInfo.ModesArray.Copy(mInitialSettings.ModeArray);

			// Create a new TreeNode for the Model.
			TreeNode modelNode = new TreeNode (uniqueName);
			modelNode.Tag = PanelType.Model;
			// Image index 1 is used for models, 2 for visible modes and 3 for hidden modes,
			// matching the other tree-building methods.
			modelNode.ImageIndex = 1;
			modelNode.SelectedImageIndex = 1;
			manufacturerNode.Nodes.Add(modelNode);

			// Make it the current node and Expand the tree node
			TreeViewMonitors.SelectedNode = modelNode;	
			manufacturerNode.Expand();

			// Add all the mode ot the tree
			foreach (IMode mode in modelInfo.ModesArray.Modes)
			{
				string text = string.Format("{0:####} x {1:###}",mode.Size.Width,mode.Size.Height);
				TreeNode newMode = new TreeNode(text);
				newMode.SelectedImageIndex = 2;
				newMode.ImageIndex = 2;
				newMode.Tag = PanelType.Mode;
				modelNode.Nodes.Add(newMode);
			}
			modelNode.Expand();

			TreeViewMonitors.LabelEdit = true;
			// The model name starts out as the unique placeholder until the edit commits a new
			// name through TreeViewMonitors_AfterLabelEdit.
			modelNode.BeginEdit();

			mDirtyDatabase = true;
		}

		private void ActionAddModel_Update(object sender, System.EventArgs e)
		{
			ActionAddModel.Enabled = ((PanelType) TreeViewMonitors.SelectedNode.Tag == PanelType.Manufacturer);
		}

		private void ActionRemoveModel_Execute(object sender, System.EventArgs e)
		{
			string message = StaticManagers.StringManager.GetString("DeleteModel.Message");
			string caption = StaticManagers.StringManager.GetString("Delete.Caption");

			if (!(bool) mConfirmationSettingEditor.GetSetting("RemoveModel", true)
				|| MessageBoxEx.Show(this,
				message,
				caption,
				MessageBoxExButtons.YesNo) == DialogResultEx.Yes)	
			{
				// I did not find a way to do it trough ActionList and binding
				// So we must implement the direct code
				if (TreeViewMonitors.SelectedNode!= null)
				{
					string name = TreeViewMonitors.SelectedNode.Text;
					// The manufacturer's models are fetched before removal, because a removed node
					// no longer has a Parent.
					IModels models = mMonitorDB.GetModels(TreeViewMonitors.SelectedNode.Parent.Text);
					RemoveSelectedNode();
					models.DeleteModel(name);
					mDirtyDatabase = true;
				}
			}
		}

		private void ActionRemoveModel_Update(object sender, System.EventArgs e)
		{
			ActionRemoveModel.Enabled = ((PanelType) TreeViewMonitors.SelectedNode.Tag == PanelType.Model);
		}

		private void ActionRenameModel_Execute(object sender, System.EventArgs e)
		{
			if (TreeViewMonitors.SelectedNode != null)
			{
				TreeViewMonitors.SelectedNode.BeginEdit();
			}
		}

		private void ActionRenameModel_Update(object sender, System.EventArgs e)
		{
			ActionRenameModel.Enabled = ((PanelType) TreeViewMonitors.SelectedNode.Tag == PanelType.Model);
		}


		private void ActionRemoveAllModel_Execute(object sender, System.EventArgs e)
		{
			string message = StaticManagers.StringManager.GetString("DeleteAllModels.Message");
			string caption = StaticManagers.StringManager.GetString("Delete.Caption");

			if (!(bool) mConfirmationSettingEditor.GetSetting("RemoveAllModels", true)
				|| MessageBoxEx.Show(this,
				message,
				caption,
				MessageBoxExButtons.YesNo) == DialogResultEx.Yes)	
			{
				// Deletes each child model from the database by its node text, then clears the
				// nodes in a single call, leaving the manufacturer selected.
				IModels models = mMonitorDB.GetModels(TreeViewMonitors.SelectedNode.Text);
				foreach (TreeNode node in TreeViewMonitors.SelectedNode.Nodes)
				{
					models.DeleteModel(node.Text);
				}
				TreeViewMonitors.SelectedNode.Nodes.Clear();
				mDirtyDatabase = true;
			}
		}

		private void ActionRemoveAllModel_Update(object sender, System.EventArgs e)
		{
			ActionRemoveAllModel.Enabled = ((PanelType) TreeViewMonitors.SelectedNode.Tag == PanelType.Manufacturer
				&& TreeViewMonitors.SelectedNode.Nodes.Count >0);
		}

		#endregion
		#region ActionMode

		/// <summary>
		/// FormAddMode receives the model's current modes. On OK, the new mode is created in the
		/// database first and then added to the tree, sorted and selected.
		/// </summary>
		private void ActionAddMode_Execute(object sender, System.EventArgs e)
		{
			TreeNode modelNode = TreeViewMonitors.SelectedNode;
			TreeNode manufacturerNode = modelNode.Parent;

			IModels models = mMonitorDB.GetModels(manufacturerNode.Text);
			IModelInfo modelInfo = models.GetModelInfo(modelNode.Text);
			IModeArray modeArray = modelInfo.ModesArray;

			FormAddMode frmAddMode = new FormAddMode(modeArray);
			if (frmAddMode.ShowDialog() == DialogResult.OK)
			{
				IMode newMode = AddModeToModel(TreeViewMonitors.SelectedNode, frmAddMode.ModeSize);
				TreeViewAddModeToModel(TreeViewMonitors.SelectedNode, newMode);
				mDirtyDatabase = true;		
			}
		}

		private void ActionAddMode_Update(object sender, System.EventArgs e)
		{
			ActionAddMode.Enabled = ((PanelType) TreeViewMonitors.SelectedNode.Tag == PanelType.Model);
		}

		private void ActionRemoveAllModes_Execute(object sender, System.EventArgs e)
		{
			string message = StaticManagers.StringManager.GetString("DeleteAllModes.Message");
			string caption = StaticManagers.StringManager.GetString("Delete.Caption");

			if (!(bool) mConfirmationSettingEditor.GetSetting("RemoveAllModes", true)
				|| MessageBoxEx.Show(this,
				message,
				caption,
				MessageBoxExButtons.YesNo) == DialogResultEx.Yes)	
			{
				TreeNode modelNode = TreeViewMonitors.SelectedNode;
				TreeNode manufacturerNode = modelNode.Parent;

				// Remove all the mode for this model
				IModels models = mMonitorDB.GetModels(manufacturerNode.Text);
				IModelInfo modelInfo = models.GetModelInfo(modelNode.Text);
				// The database and the tree are both emptied, so the Update handler then disables
				// this action for the model.
				modelInfo.ModesArray.Clear();

				TreeViewMonitors.SelectedNode.Nodes.Clear();
				mDirtyDatabase = true;		
			}
		}

		private void ActionRemoveAllModes_Update(object sender, System.EventArgs e)
		{
			ActionRemoveAllModes.Enabled = ((PanelType) TreeViewMonitors.SelectedNode.Tag == PanelType.Model
				&& TreeViewMonitors.SelectedNode.Nodes.Count >0);
		}


		private void ActionRemoveMode_Execute(object sender, System.EventArgs e)
		{
			string message = StaticManagers.StringManager.GetString("DeleteMode.Message");
			string caption = StaticManagers.StringManager.GetString("Delete.Caption");

			if (!(bool) mConfirmationSettingEditor.GetSetting("RemoveMode", true)
				|| MessageBoxEx.Show(this,
				message,
				caption,
				MessageBoxExButtons.YesNo) == DialogResultEx.Yes)	
			{
				// Remove the tree Node
				TreeNode modeNode = TreeViewMonitors.SelectedNode;
				// The mode node sits two levels below its manufacturer, and both names are needed
				// to reach the model's modes.
				TreeNode modelNode = modeNode.Parent;
				TreeNode manufacturer = modelNode.Parent;

				// Remove the mode for this model
				IModels models = mMonitorDB.GetModels(manufacturer.Text);
				IModelInfo modelInfo = models.GetModelInfo(modelNode.Text);

				// Index must be read before Remove, because a removed node no longer has a
				// meaningful index. ModesArray deletes by that index in the tree's size order. The
				// mode is deleted first, because removing the node selects the next one, whose mode
				// the panel then loads by its index.
				int modeIndex = TreeViewMonitors.SelectedNode.Index;

				modelInfo.ModesArray.Delete(modeIndex);
				RemoveSelectedNode();
				mDirtyDatabase = true;
			}
		}

		private void ActionRemoveMode_Update(object sender, System.EventArgs e)
		{
			ActionRemoveMode.Enabled =  ((PanelType) TreeViewMonitors.SelectedNode.Tag == PanelType.Mode);

		}
		#endregion


		/// <summary>
		/// Every panel change marks the database dirty. For the mode panel the node must also be
		/// refreshed, because the width, height or hidden state may have changed.
		/// </summary>
		private void OnDataChanged(object sender, System.EventArgs e)
		{
			// One of our panel has change the model, they will set a flag for us 
			// Update the changed and refresh the TreeNode text, because we can have changed it name
			if (sender.GetType().Equals(mPanelMode.GetType()))
			{
				// Only the mode will return this event
				TreeNode currentNode = mCurrentNode;

				IMode mode = mPanelMode.Mode;

				// The text is rebuilt in the same format that ModeNodeComparer parses, so the sort
				// below uses the new size.
				string text = string.Format("{0:####} x {1:###}",mode.Size.Width,mode.Size.Height);
				currentNode.Text =  text;

				if (mode.HideMode)
				{
					// use a different icon for disabled mode
					currentNode.SelectedImageIndex = 3;
					currentNode.ImageIndex = 3;
				}
				else
				{
					currentNode.SelectedImageIndex = 2;
					currentNode.ImageIndex = 2;
				}

				// Resort the model so they are put at the proper location in the tree
				TreeNodesSorter.Sort(currentNode.Parent.Nodes, new ModeNodeComparer());
				currentNode.Parent.Expand();
				TreeViewMonitors.SelectedNode = currentNode;

			}
			mDirtyDatabase = true;
		}

		#region   ActionXML




		/// <summary>
		/// Writes the selected model and its modes to an XML file that the user chooses. A write
		/// failure shows a message instead of propagating.
		/// </summary>
		private void ActionExportModelToXML_Execute(object sender, System.EventArgs e)
		{
			TreeNode modelNode = TreeViewMonitors.SelectedNode;
			TreeNode manufacturerNode = modelNode.Parent;

			// Get the list information
			IModels models = mMonitorDB.GetModels(manufacturerNode.Text);
			IModelInfo modelInfo = models.GetModelInfo(modelNode.Text);
			IModeArray modeArray = modelInfo.ModesArray;

			SaveFileDialog dlg = new SaveFileDialog();
			dlg.AddExtension = true;
			dlg.Filter= StaticManagers.StringManager.GetString("FileFilter.XML") ;
			dlg.FileName =  StaticManagers.StringManager.GetString("FileExtension.XML") ;

			if (dlg.ShowDialog(this)== DialogResult.OK)
			{
				try
				{
					XMLWriters.ExportModelToXml(modelInfo,modeArray.Modes,dlg.FileName);
				}
				catch
				{
					string message = StaticManagers.StringManager.GetString("FileSaveError.Message");
					string caption = StaticManagers.StringManager.GetString("FileSaveError.Caption");
					MessageBoxEx.Show(this,message,caption,MessageBoxExButtons.OK);
				}
			}

		}

		private void ActionExportModelToXML_Update(object sender, System.EventArgs e)
		{
			// Export needs a model with at least one mode, and it is visible only when the package
			// allows XML export.
			ActionExportModelToXML.Enabled =  ((PanelType) TreeViewMonitors.SelectedNode.Tag == PanelType.Model
				&& TreeViewMonitors.SelectedNode.Nodes.Count >0);
			ActionExportModelToXML.Visible = PackageVersionManager.ExportToXMLSupport;

		}

		#endregion
		#region	ActionFile
		/// <summary>
		/// Save the file
		/// </summary>
		void ActionSave_Execute(object sender, System.EventArgs e)
		{
			// Writes to the current name. The Update handler enables this only for a named
			// database, and CheckDatabaseForDirtyness calls it only in that case.
			FileSettingsEditor settings = new FileSettingsEditor(mDatabaseName);
			mMonitorDB.Save(settings);
			mDirtyDatabase = false;
		}

		void ActionSave_Update(object sender, System.EventArgs e)
		{
			ActionSave.Enabled = (mDatabaseName != string.Empty);
		}

		void ActionSaveAs_Execute(object sender, System.EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.DefaultExt=StaticManagers.StringManager.GetString("FileExtension.MMD");
			dlg.Filter= StaticManagers.StringManager.GetString("FileFilter.MMD");

			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					// The name takes the chosen path before writing, so it stays set even if the
					// write fails. The dirty flag is cleared only on success, which is how
					// CheckDatabaseForDirtyness detects a save that did not happen.
					mDatabaseName = dlg.FileName;
					FileSettingsEditor settings = new FileSettingsEditor(mDatabaseName);
					mMonitorDB.Save(settings);
					mDirtyDatabase = false;
				}
				catch
				{
					string message = StaticManagers.StringManager.GetString("FileSaveError.Message");
					string caption = StaticManagers.StringManager.GetString("FileSaveError.Caption");
					MessageBoxEx.Show(this,message,caption,MessageBoxExButtons.OK);
				}
			}
		}

		/// <summary>
		/// Open a file and create the treeview from the content.
		/// </summary>
		void ActionOpen_Execute(object sender, System.EventArgs e)
		{
			// A false result means the user cancelled, or chose to save and the save did not
			// complete, so the open is abandoned.
			if (!CheckDatabaseForDirtyness())
			{
				return;
			}

			OpenFileDialog dlg = new OpenFileDialog();
			dlg.DefaultExt=StaticManagers.StringManager.GetString("FileExtension.MMD");
			dlg.Filter= StaticManagers.StringManager.GetString("FileFilter.MMD");

			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					FileSettingsReader reader = new FileSettingsReader(dlg.FileName);
					// The new database and its name are assigned only after FromReader returns.
					mMonitorDB = Manufacturers.FromReader(reader);
					mDatabaseName = dlg.FileName;

					PopulateTreeViewWithDB();
					mDirtyDatabase = false;
				}
				catch
				{
					string message = StaticManagers.StringManager.GetString("InvalidFile.Message");
					string caption = StaticManagers.StringManager.GetString("InvalidFile.Caption");
					MessageBoxEx.Show(this,message,caption,MessageBoxExButtons.OK);
				}
				// An invalid file leaves the database, its name and its dirty flag as they were.
			}
		}

		/// <summary>
		/// Rebuilds the whole tree from mMonitorDB. Manufacturers and models are sorted by
		/// TreeNodesSorter's default order and modes by ModeNodeComparer, with hidden modes given
		/// image index 3.
		/// </summary>
		void PopulateTreeViewWithDB()
		{
			// Reset treeview
			string rootName = StaticManagers.StringManager.GetString("TreeView.RootName");
			TreeNode root = new TreeNode(rootName);
			root.Tag = PanelType.ManufacturersCategory;

			TreeViewMonitors.Nodes.Clear();
			TreeViewMonitors.Nodes.Add(root);
			// The root is selected before its children are added, so a rebuild always ends with
			// the root selected.
			TreeViewMonitors.SelectedNode = root;

			foreach (string manu in  mMonitorDB.GetManufacturersName())
			{
				TreeNode manuNode = new TreeNode(manu);
				manuNode.Tag = PanelType.Manufacturer;
				TreeViewMonitors.Nodes[0].Nodes.Add(manuNode);

				foreach (string model in mMonitorDB.GetModels(manu).GetModelsName())
				{
					TreeNode modelNode = new TreeNode(model);
					modelNode.Tag = PanelType.Model;
					modelNode.ImageIndex = 1;
					modelNode.SelectedImageIndex = 1;
					manuNode.Nodes.Add(modelNode);

					foreach (IMode mode in mMonitorDB.GetModels(manu).GetModelInfo(model).ModesArray.Modes)
					{
						string text = string.Format("{0:####} x {1:###}",mode.Size.Width,mode.Size.Height);
						TreeNode modeNode = new TreeNode(text);
						modeNode.Tag = PanelType.Mode ;

						if (mode.HideMode)
						{
							modeNode.SelectedImageIndex = 3;
							modeNode.ImageIndex = 3;
						}
						else
						{
							modeNode.SelectedImageIndex = 2;
							modeNode.ImageIndex = 2;
						}
						modelNode.Nodes.Add(modeNode);
					}
					TreeNodesSorter.Sort(modelNode.Nodes, new ModeNodeComparer());
				}
				TreeNodesSorter.Sort(manuNode.Nodes);
			}
			TreeNodesSorter.Sort(root.Nodes);
		}

		void ActionNew_Execute(object sender, System.EventArgs e)
		{
			// A false result means unsaved changes were neither saved nor discarded, so the
			// database is kept.
			if (!CheckDatabaseForDirtyness())
			{
				return;
			}
			CreateNewDatabase();
			mDatabaseName = string.Empty;
			mDirtyDatabase = false;
		}

		void ActionApplyMonitor_Execute(object sender, System.EventArgs e)
		{
			// The action does nothing while the panel is busy, in the same way as tree selection
			// changes and closing.
			if (mCurrentPanel.PreventVisibleOff)
				{
				 return;
				}

			// FormApplyModel chooses among the compatible adapters and supplies the adapter name
			// and display monitor ID used below.
			FormApplyModel frmApplyModel = new FormApplyModel(mCompatibleAdapter);
			if (frmApplyModel.ShowDialog(this) == DialogResult.OK)
			{
				string message = StaticManagers.StringManager.GetString("ApplyMonitor.Message");
				string caption = StaticManagers.StringManager.GetString("ApplyMonitor.Caption");
				
				if (!(bool) mConfirmationSettingEditor.GetSetting("ApplyModel", true)
					|| MessageBoxEx.Show(this, message, caption, MessageBoxExButtons.YesNo) == DialogResultEx.Yes)	
				{
					string modelName = TreeViewMonitors.SelectedNode.Text;
					string manufacturerName = TreeViewMonitors.SelectedNode.Parent.Text;
					IModelInfo modelInfo = mMonitorDB.GetModels(manufacturerName).GetModelInfo(modelName);

			        // Writes the selected model's data for the chosen adapter and display through
			        // RegistryMonitor.
			        RegistryMonitor.ApplyMonitor( frmApplyModel.DisplayMonitorID,frmApplyModel.AdapterName, modelInfo);

					message = StaticManagers.StringManager.GetString("Restart.Message");
					caption = StaticManagers.StringManager.GetString("Restart.Caption");

					// The restart runs only after CheckDatabaseForDirtyness, so unsaved edits can
					// be saved first or the restart cancelled.
					if (MessageBoxEx.Show(message, caption, MessageBoxExButtons.YesNo) == DialogResultEx.Yes
						&& CheckDatabaseForDirtyness())
					{
						// restart windows 2000/XP system					
						Win32System.ExitWindows(Win32System.ExitWindowsType.Restart, Win32System.ExitWindowsOverride.None);
					}
				}
			}
		}

		void ActionApplyMonitor_Update(object sender, System.EventArgs e)
		{
			// Applying needs a selected model and at least one compatible adapter.
			ActionApplyMonitor.Enabled = (PanelType) TreeViewMonitors.SelectedNode.Tag == PanelType.Model
				&& mCompatibleAdapter.Count != 0;
		}
		#endregion

		#region ActionCutCopyPaste

		/// <summary>
		/// The copy is made first, while the selected node still exists. The matching remove
		/// handler then applies its own confirmation.
		/// </summary>
		void ActionCut_Execute(object sender, System.EventArgs e)
		{
			// Cut is  Copy + Remove
			ActionCopy_Execute(sender, e);
			switch ((PanelType) TreeViewMonitors.SelectedNode.Tag )
			{
				case PanelType.ManufacturersCategory :
					ActionRemoveAllManufacturers_Execute(this, new EventArgs());
					break;
				case PanelType.Manufacturer :
					ActionRemoveManufacturer_Execute(this, new EventArgs());
					break;
				case PanelType.Model :
					ActionRemoveModel_Execute(this, new EventArgs());
					break;
				case PanelType.Mode :
					ActionRemoveMode_Execute(this, new EventArgs());
					break;
			}
			mDirtyDatabase = true;
		}

		void ActionPaste_Execute(object sender, System.EventArgs e)
		{
			IDataObject iData = Clipboard.GetDataObject() ;			
			TreeNode currentNode = TreeViewMonitors.SelectedNode;

			// The kind of data pasted depends on the selected node: a whole database or a
			// manufacturer on the root, a model on a manufacturer, and a mode on a model.
			switch ((PanelType) TreeViewMonitors.SelectedNode.Tag)
			{
				case PanelType.ManufacturersCategory :
					if (iData.GetDataPresent(typeof(IManufacturers)))
					{
						IManufacturers newDB = (IManufacturers) iData.GetData(typeof(IManufacturers)) ;
						// A copied database is merged through MergeDB, which may ask how to
						// resolve name conflicts. The tree is then rebuilt.
						MergeDB(newDB);
						PopulateTreeViewWithDB();
					}
					else
					{
						Manufacturer manufacturer = (Manufacturer) iData.GetData(typeof(Manufacturer)) ;
						string manufacturerName;
						// if the current DB already contain a manufacturer with the same name, we rename the copy before we paste it.
						if (mMonitorDB.Contains(manufacturer.ManufacturerName))
						{
							// A clashing manufacturer name gets a suffix. For example, "Acme"
							// becomes "Acme (1)" when no manufacturer named "Acme (1)" exists.
							manufacturerName = GetUniqueName(manufacturer.ManufacturerName, mMonitorDB.GetManufacturersName());
						}
						else
						{
							manufacturerName = manufacturer.ManufacturerName ;
						}
						mMonitorDB.Copy(manufacturerName, manufacturer.mModels );
						PopulateTreeViewWithDB();
					}
					break;
				case PanelType.Manufacturer :
					// paste a model
					Model model = (Model) iData.GetData(typeof(Model)) ;
					// if the current manuafacturer already contain a model with the same name, we rename the copy before we paste it.
					if (mMonitorDB.GetModels(TreeViewMonitors.SelectedNode.Text ).Contains(model.mModelName))
					{
						// Renaming in place changes the name that both the database entry and the
						// tree node receive below.
						model.mModelName = GetUniqueName(
							model.mModelName, 
							mMonitorDB.GetModels(TreeViewMonitors.SelectedNode.Text ).GetModelsName());
					}
					IModelInfo newModel =  AddModelToManufacturer(TreeViewMonitors.SelectedNode.Text ,model.mModelName);
					// The new model is created empty and then takes the copied model's settings.
					// The loop below adds tree nodes for the copied modes.
					newModel.Copy(model.mModelInfo);
					TreeNode modelNode = TreeViewAddModelToManufacturer(
						TreeViewMonitors.SelectedNode, model.ModelName);
					foreach (IMode mode in model.ModelInfo.ModesArray.Modes)
					{
						TreeViewAddModeToModel(modelNode,mode);
					}
					break;
				case PanelType.Model :
					IMode iMode = (IMode) iData.GetData(typeof(IMode)) ;
					// The mode is created with the copied size first, then takes the rest of its
					// settings through Copy.
					IMode newMode = AddModeToModel(TreeViewMonitors.SelectedNode, iMode.Size);
					newMode.Copy(iMode);
					TreeViewAddModeToModel(TreeViewMonitors.SelectedNode,newMode);

					break;
			}

			// The helper methods select newly added nodes, so the node that was selected when
			// paste began is selected again here.
			TreeViewMonitors.SelectedNode = currentNode ;
			TreeViewMonitors.SelectedNode.Expand();

			mDirtyDatabase = true;
		}
        
		void ActionPaste_Update(object sender, System.EventArgs e)
		{
			// A null clipboard object is replaced by an empty DataObject, so every presence check
			// then reports false.
			IDataObject iData = Clipboard.GetDataObject() ?? new DataObject();			

			switch ((PanelType) TreeViewMonitors.SelectedNode.Tag)
			{
				case PanelType.ManufacturersCategory :
					// On the root, either a single manufacturer or a whole copied database can be
					// pasted.
					ActionPaste.Enabled = iData.GetDataPresent(typeof(Manufacturer))
						|| iData.GetDataPresent(typeof(IManufacturers)) ;
					break;
				case PanelType.Manufacturer :
					ActionPaste.Enabled = iData.GetDataPresent(typeof(Model)) ;
					break;
				case PanelType.Model :
					ActionPaste.Enabled = iData.GetDataPresent(typeof(IMode)) ;
					break;
				default:
					ActionPaste.Enabled = false;
					break;
			}
		}

		/// <summary>
		/// Removes the selected node. Mono selects no node when none follows the removed one; the
		/// parent is selected then.
		/// </summary>
		void RemoveSelectedNode()
		{
			// The parent is captured before Remove, because a removed node's Parent is gone.
			TreeNode parent = TreeViewMonitors.SelectedNode.Parent;
			TreeViewMonitors.SelectedNode.Remove();
			if (TreeViewMonitors.SelectedNode == null)
				TreeViewMonitors.SelectedNode = parent;
		}

		TreeNode TreeViewAddModelToManufacturer(TreeNode manufacturerNode, string modelName)
		{
			// Creates a model node with image index 1 for both states, like the other model nodes.
			// The node is added without sorting.
			TreeNode modelNode = new TreeNode(modelName, 1,1);
			modelNode.Tag = PanelType.Model;
			// Add the node and expand it.
			manufacturerNode.Nodes.Add(modelNode);
			manufacturerNode.Expand();
			return modelNode;
		}

		/// <summary>
		/// Adds a mode node, re-sorts its siblings by size and selects the new node. It returns the
		/// model node that was passed in, not the new mode node.
		/// </summary>
		TreeNode TreeViewAddModeToModel(TreeNode modelNode, IMode mode)
		{
			TreeNode newNode ;
			string text ;
			text = string.Format("{0:####} x {1:###}",mode.Size.Width,mode.Size.Height);
			newNode = new TreeNode(text);
			newNode.Tag = PanelType.Mode;

			if (mode.HideMode)
			{
				newNode.SelectedImageIndex = 3;
				newNode.ImageIndex = 3;
			}
			else
			{
				newNode.SelectedImageIndex = 2;
				newNode.ImageIndex = 2;
			}

			modelNode.Nodes.Add(newNode);
			modelNode.Expand();
			TreeNodesSorter.Sort(modelNode.Nodes, new ModeNodeComparer());
			// Selected once sorted, so the panel loads the mode at the node's final index.
			TreeViewMonitors.SelectedNode = newNode;

			return modelNode;
		}

		/// <summary>
		/// Creates the mode in the model's array only and leaves the tree to the caller. New modes
		/// use internal parameters.
		/// </summary>
		IMode AddModeToModel(TreeNode modelNode, Size size)
		{
			TreeNode manufacturer = modelNode.Parent;

			IModels models = mMonitorDB.GetModels(manufacturer.Text);
			IModelInfo modelInfo = models.GetModelInfo(modelNode.Text);
			IMode iMode = modelInfo.ModesArray.CreateNewMode();

			iMode.Size = size;
			iMode.UseInternalParams = true ;

			return iMode;
		}
		/// <summary>
		/// Adds a model under the named manufacturer and returns its info, ready to take copied
		/// settings.
		/// </summary>
		IModelInfo AddModelToManufacturer(string manufacturerName, string modelName)
		{
			IModels models = mMonitorDB.GetModels(manufacturerName);
			models.AddModel(modelName);
			return models.GetModelInfo(modelName);
		}

		/// <summary>
		/// Returns null for any node that is not a mode. Otherwise it uses the node's sibling index
		/// as the position in ModesArray.
		/// </summary>
		IMode GetModeFromTreeNode(TreeNode modeNode)
		{
			if ((PanelType) modeNode.Tag != PanelType.Mode)
				return null;

			TreeNode modelNode = modeNode.Parent;
			TreeNode manufacturer = modelNode.Parent;

			IModels models = mMonitorDB.GetModels(manufacturer.Text);
			IModelInfo modelInfo = models.GetModelInfo(modelNode.Text);

			return modelInfo.ModesArray.GetMode(modeNode.Index);
		}

		/// <summary>
		/// Returns null for any node that is not a model. Otherwise it finds the model by its own
		/// text and its parent's text.
		/// </summary>
		IModelInfo GetModelInfoFromTreeNode(TreeNode node)
		{
			if ((PanelType) node.Tag != PanelType.Model)
				return null;
			TreeNode manufacturer = node.Parent;
			IModels models = mMonitorDB.GetModels(manufacturer.Text);
			return models.GetModelInfo(node.Text);
		}

		/// <summary>
		/// Puts the object for the selected node on the clipboard under its own type, which
		/// ActionPaste_Update checks for. The true argument keeps the data on the clipboard after
		/// the application exits.
		/// </summary>
		void ActionCopy_Execute(object sender, System.EventArgs e)
		{
			// WE ned to put the Selected Node related object into the clipboard 
			IDataObject iData;
			switch ((PanelType) TreeViewMonitors.SelectedNode.Tag)
			{
				case PanelType.ManufacturersCategory:
					iData = new DataObject();
					// for copying manufacturer category we copy the whole data base
					iData.SetData(typeof(IManufacturers),mMonitorDB) ;
					Clipboard.SetDataObject(iData, true);
					break;
				case PanelType.Manufacturer:
					iData = new DataObject();
					// for copying a manufacturer we copy all model and model info associated to it
					Manufacturer manufacturer = new Manufacturer (mMonitorDB.GetModels(TreeViewMonitors.SelectedNode.Text),TreeViewMonitors.SelectedNode.Text);
					iData.SetData(typeof(Manufacturer), manufacturer) ;
					Clipboard.SetDataObject(iData, true);
					break;
				case PanelType.Model:
					iData = new DataObject();
					// for copying a model we need to copy the model info
					Model model = new Model(GetModelInfoFromTreeNode(TreeViewMonitors.SelectedNode),TreeViewMonitors.SelectedNode.Text);
					iData.SetData(typeof(Model), model) ;
					Clipboard.SetDataObject(iData, true);
					break;
				case PanelType.Mode :
					iData = new DataObject();
					iData.SetData(typeof(IMode), GetModeFromTreeNode(TreeViewMonitors.SelectedNode)) ;
					Clipboard.SetDataObject(iData, true);
					break;
			}
		}
		#endregion
		#region MenuItemView
		private void MenuItemViewToolbar_Click(object sender, System.EventArgs e)
		{
			// Toggle the Menu Item Check and show the toolbar according to it.
			MenuItemViewToolbar.Checked = !MenuItemViewToolbar.Checked;
			PanelToolbar.Visible = MenuItemViewToolbar.Checked;

			// Save the setting
			mGlobalSettingsEditor.SetSetting("Toolbar", MenuItemViewToolbar.Checked);
		}
		#endregion
		#endregion

		#region ActionImport
		/// <summary>
		/// The chosen file is read into a separate database and merged into the current one,
		/// leaving the current file name unchanged.
		/// </summary>
		void ActionImport_Execute(object sender, System.EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.DefaultExt=StaticManagers.StringManager.GetString("FileExtension.MMD");
			dlg.Filter= StaticManagers.StringManager.GetString("FileFilter.MMD");

			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					string databaseName = dlg.FileName;
					FileSettingsReader reader = new FileSettingsReader(databaseName);
					Manufacturers tempDB = Manufacturers.FromReader(reader);

					MergeDB(tempDB);
					PopulateTreeViewWithDB();
				}
				catch
				{
					string message = StaticManagers.StringManager.GetString("InvalidFile.Message");
					string caption = StaticManagers.StringManager.GetString("InvalidFile.Caption");
					MessageBoxEx.Show(this,message,caption,MessageBoxExButtons.OK);
				}
				mDirtyDatabase = true;
			}
		}

		/// <summary>
		/// A single conflict dialog is reused for the whole merge, so once ApplyToAll is set, its
		/// Result is applied to later clashes without asking.
		/// </summary>
		private void MergeDB(IManufacturers newMonitorDB)
		{
			// We are leveraging the fact that we can only import from TV
			// The root level of a selectednode give us a new datatabase because they are the only root node that have a special behavior when cut or paste
			// So we do not check the tag wof the node here
			FormImportConflict formConflict = new FormImportConflict();
			foreach (string manuName in newMonitorDB.GetManufacturersName())
			{
				if (mMonitorDB.Contains(manuName))
				{
					if (!formConflict.ApplyToAll)
					{
						formConflict.ItemName = manuName ;
						formConflict.ShowDialog();
					}
					switch (formConflict.Result)
					{
						// Abort returns at once. Manufacturers merged before it stay in
						// mMonitorDB, and the final tree rebuild is skipped.
						case FormImportConflictResult.Abort :
							return;
						case FormImportConflictResult.Skip :
							continue;
						case FormImportConflictResult.Replace :
							//must be done befor and archive copy
							mMonitorDB.DeleteManufacturer(manuName);
							break;
					}
				}
				// A model new to the destination is copied whole, settings and modes; a model
				// already there (Combine) keeps its settings and gains the imported modes.
				mMonitorDB.AddManufacturer(manuName);
				IModels sourceModels = newMonitorDB.GetModels(manuName);
				IModels destModels = mMonitorDB.GetModels(manuName);
				foreach (string modelName in sourceModels.GetModelsName())
				{
					// AddModel reports whether the model is new. A new model is copied whole,
					// while an existing one keeps its own settings and only gains the imported
					// modes.
					bool added = destModels.AddModel(modelName);
					IModelInfo sourceInfo =  sourceModels.GetModelInfo(modelName);
					if (added)
					{
						destModels.GetModelInfo(modelName).Copy(sourceInfo);
						continue;
					}
					foreach (IMode mode in sourceInfo.ModesArray.Modes)
					{
						// Each imported mode becomes a new mode in the destination model and takes
						// all of its settings through Copy.
						IMode destMode = destModels.GetModelInfo(modelName).ModesArray.CreateNewMode();
						destMode.Copy(mode);
					}
				}
			}
			PopulateTreeViewWithDB();
		}
		#endregion

		#region ActionAdvanced
		/// <summary>
		/// For each compatible adapter, writes a four-byte zero value to each of the eight output
		/// keys, then offers to restart.
		/// </summary>
		private void ActionResetMatroxMonitor_Execute(object sender, System.EventArgs e)
		{
			string message = StaticManagers.StringManager.GetString("ResetMonitor.Message");
			string caption = StaticManagers.StringManager.GetString("ResetMonitor.Caption");

			if (!(bool) mConfirmationSettingEditor.GetSetting("ResetProfile", true)
				|| MessageBoxEx.Show(this,message,caption, MessageBoxExButtons.YesNo) == DialogResultEx.Yes)	
			{
				foreach (string name in mCompatibleAdapter.Keys)
				{
					WriteAdapterRegBinary settings = new WriteAdapterRegBinary(name);

					byte [] value = new Byte[4];
					value[0] = 0;
					value[1] = 0;
					value[2] = 0;
					value[3] = 0;
					// The same four-byte array is written to every key of the adapter, with an
					// empty first argument.
					settings.Write(string.Empty ,"Monitor.Out0.UseMatroxMonitor", value , 4);
					settings.Write(string.Empty ,"Monitor.Out1.UseMatroxMonitor", value , 4);
					settings.Write(string.Empty ,"Monitor.MultiOut01.UseMatroxMonitor", value , 4);
					settings.Write(string.Empty ,"Monitor.Out2.UseMatroxMonitor", value , 4);
					settings.Write(string.Empty ,"Monitor.Out3.UseMatroxMonitor", value , 4);
					settings.Write(string.Empty ,"Monitor.MultiOut012.UseMatroxMonitor", value , 4);
					settings.Write(string.Empty ,"Monitor.MultiOut013.UseMatroxMonitor", value , 4);
					settings.Write(string.Empty ,"Monitor.MultiOut03.UseMatroxMonitor", value , 4);
				}
				message = StaticManagers.StringManager.GetString("Restart.Message");
				caption = StaticManagers.StringManager.GetString("Restart.Caption");

				// The restart runs only after CheckDatabaseForDirtyness, as in
				// ActionApplyMonitor_Execute.
				if (MessageBoxEx.Show(this,message, caption, MessageBoxExButtons.YesNo) == DialogResultEx.Yes
					&& CheckDatabaseForDirtyness())
				{
					Win32System.ExitWindows(Win32System.ExitWindowsType.Restart, Win32System.ExitWindowsOverride.None);
				}
			}
		}

		private void ActionResetMatroxMonitor_Update(object sender, System.EventArgs e)
		{
			ActionResetMatroxMonitor.Enabled = mCompatibleAdapter.Count != 0 ;
		}
		#endregion



		/// <summary>
		/// Closing is refused while the panel is busy, and otherwise when unsaved changes are
		/// neither saved nor discarded.
		/// </summary>
		void FormMonitorManager_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (mCurrentPanel.PreventVisibleOff)
				{
				 e.Cancel = true;
				 return;
				}
			// TRUE used to stop closing.
			e.Cancel = !CheckDatabaseForDirtyness();
		}


		#region ConfirmationHandler

	
		/// <summary>
		/// Each confirmation handler toggles its menu check and stores the new state under the key
		/// that the matching action reads.
		/// </summary>
		private void MenuItemConfirmRemoveManufacturer_Click(object sender, System.EventArgs e)
		{
			MenuItemConfirmRemoveManufacturer.Checked = !MenuItemConfirmRemoveManufacturer.Checked;
			mConfirmationSettingEditor.SetSetting("RemoveManufacturer", MenuItemConfirmRemoveManufacturer.Checked);
		}

		private void MenuItemConfirmRemoveModel_Click(object sender, System.EventArgs e)
		{
			MenuItemConfirmRemoveModel.Checked = !MenuItemConfirmRemoveModel.Checked;
			mConfirmationSettingEditor.SetSetting("RemoveModel", MenuItemConfirmRemoveModel.Checked);
		}

		private void MenuItemConfirmRemoveMode_Click(object sender, System.EventArgs e)
		{
			MenuItemConfirmRemoveMode.Checked = !MenuItemConfirmRemoveMode.Checked;
			mConfirmationSettingEditor.SetSetting("RemoveMode", MenuItemConfirmRemoveMode.Checked);
		}

		private void MenuItemConfirmRemoveAllManufacturers_Click(object sender, System.EventArgs e)
		{
			MenuItemConfirmRemoveAllManufacturers.Checked = !MenuItemConfirmRemoveAllManufacturers.Checked;
			mConfirmationSettingEditor.SetSetting("RemoveAllManufacturers", MenuItemConfirmRemoveAllManufacturers.Checked);
		}

		private void MenuItemConfirmRemoveAllModels_Click(object sender, System.EventArgs e)
		{
			MenuItemConfirmRemoveAllModels.Checked = !MenuItemConfirmRemoveAllModels.Checked;
			mConfirmationSettingEditor.SetSetting("RemoveAllModels", MenuItemConfirmRemoveAllModels.Checked);
		}

		private void MenuItemConfirmRemoveAllModes_Click(object sender, System.EventArgs e)
		{
			MenuItemConfirmRemoveAllModes.Checked = !MenuItemConfirmRemoveAllModes.Checked;
			mConfirmationSettingEditor.SetSetting("RemoveAllModes", MenuItemConfirmRemoveAllModes.Checked);
		}

		private void MenuItemConfirmApplyModel_Click(object sender, System.EventArgs e)
		{
			MenuItemConfirmApplyModel.Checked = !MenuItemConfirmApplyModel.Checked;
			mConfirmationSettingEditor.SetSetting("ApplyModel", MenuItemConfirmApplyModel.Checked);
		}

		private void MenuItemConfirmResetMonitor_Click(object sender, System.EventArgs e)
		{
			MenuItemConfirmResetMonitor.Checked = !MenuItemConfirmResetMonitor.Checked;
			// The reset action's key is "ResetProfile", not the menu item's name.
			mConfirmationSettingEditor.SetSetting("ResetProfile", MenuItemConfirmResetMonitor.Checked);
		}
		#endregion	

		#region About and Disclaimer

		private void FormMonitorManager_Load(object sender, System.EventArgs e)
		{
			// Show the disclaimer form if the user has not disabled the FD in the past
			FormDisclaimer frmDisclaimer = new FormDisclaimer();
			// The disclaimer is shown only while the stored flag is true. The flag is then set
			// from the dialog's ShowOnStartup, so the user can turn it off there.
			if ((bool)mGlobalSettingsEditor.GetSetting("ShowDisclaimer", true))
			{
				frmDisclaimer.ShowOnStartup = true;
				frmDisclaimer.ShowDialog();
				mGlobalSettingsEditor.SetSetting("ShowDisclaimer", frmDisclaimer.ShowOnStartup);
			}

			// When the package requires a compatible board and none was found, the window shows an
			// error and then closes itself.
			if (PackageVersionManager.NeedBoardPresent &&  mCompatibleAdapter.Count == 0)
			{
				string message = StaticManagers.StringManager.GetString("BoardRequired.Message");
				string caption = StaticManagers.StringManager.GetString("BoardRequired.Caption");
				MessageBoxEx.Show(this, message, caption, MessageBoxExButtons.OK, MessageBoxIcon.Error );
				// Closed once Load has returned: Mono fails when a form with a menu closes inside its Load.
				BeginInvoke(new MethodInvoker(Close));
			}

		}

		private void MenuItemDisclaimer_Click(object sender, System.EventArgs e)
		{
			FormDisclaimer frmDisclaimer = new FormDisclaimer();
			// The dialog starts with the stored flag, and its final state is stored back.
			frmDisclaimer.ShowOnStartup = (bool) mGlobalSettingsEditor.GetSetting("ShowDisclaimer", true);
			frmDisclaimer.ShowDialog();
			mGlobalSettingsEditor.SetSetting("ShowDisclaimer", frmDisclaimer.ShowOnStartup);		
		}

		private void MenuItemAbout_Click(object sender, System.EventArgs e)
		{
			FormAbout frmAbout = new FormAbout();
			frmAbout.ShowDialog();
		}
		#endregion

		/// <summary>
		/// if the current database have been modified , ask or to save
		/// retrun false if we abort
		/// </summary>
		bool CheckDatabaseForDirtyness()
		{
			if (mDirtyDatabase)
			{
				string message = StaticManagers.StringManager.GetString("UnsavedDatabase.Message");
				string caption = StaticManagers.StringManager.GetString("UnsavedDatabase.Caption");

				DialogResultEx result = MessageBoxEx.Show(this, message, caption, MessageBoxExButtons.YesNoCancel );
				if (result == DialogResultEx.Cancel)
				{
					return false ;
				}
				else if (result == DialogResultEx.Yes)
				{
					if (mDatabaseName == string.Empty)
					{
						ActionSaveAs_Execute(null, null);
					}
					else
					{
						ActionSave_Execute(null, null);
					}

					// If we are still dirty it mean that the user cancelled the save as dialog box , so cancel
					if (mDirtyDatabase)
					{
						return false;
					}
				}
				else if (result == DialogResultEx.No)
				{
					// Clearing the flag here stops later checks, such as the one on closing, from
					// asking again.
					mDirtyDatabase = false;
				}
			}
            return true;
		}

        /// <summary>
        /// Opens the help file next to the executable, but only when the registry maps its
        /// extension to a file type that has an open command. A missing association simply returns,
        /// and any exception, such as a missing extension key, is swallowed.
        /// </summary>
        private void MenuItemHelpTopic_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Get the executable file path
				FileInfo fi = new FileInfo(Application.ExecutablePath);
				string chmFile = fi.DirectoryName + @"\mmm.chm";
				FileInfo chmFileInfo = new FileInfo(chmFile);
				string extension = chmFileInfo.Extension;
				Microsoft.Win32.RegistryKey fileExtensionKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(extension);
				string fileType = (string)fileExtensionKey.GetValue(null);
				fileExtensionKey.Close();
				Microsoft.Win32.RegistryKey openCommandKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(fileType + "\\shell\\open\\command");
				if (openCommandKey == null)
				{
					return;
				}
				openCommandKey.Close();

				Process.Start(chmFile);
			}
			catch
			{
			}
		}



		/// <summary>
		/// Skipped while the panel is busy. Otherwise the whole in-memory database is passed to
		/// SetupMonitor.ModifySetup.
		/// </summary>
		private void ActionModifySetup_Execute(object sender, System.EventArgs e)
		{
			if (mCurrentPanel.PreventVisibleOff)
				{
				 return;
				}
			SetupMonitor.ModifySetup(mMonitorDB);
		}

		private void ActionModifySetup_Update(object sender, System.EventArgs e)
		{
			// This handler changes only visibility, from the package flag, and leaves the Enabled
			// state as it is.
			ActionModifySetup.Visible = PackageVersionManager.ModifySetupSupport;
		}

		private void MenuItemConfirmModifySetup_Click(object sender, System.EventArgs e)
		{
			// Stores the toggle under "ModifySetup", the key that the constructor reads for this
			// menu check.
			MenuItemConfirmModifySetup.Checked = !MenuItemConfirmModifySetup.Checked;
			mConfirmationSettingEditor.SetSetting("ModifySetup", MenuItemConfirmModifySetup.Checked);		
		}

	}
	#endregion

}
