namespace MonitorManager
{
	public partial class FormMonitorManager
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ActionListActions = new ActionList.Actions.ActionList(this.components);
			this.PanelMonitors = new System.Windows.Forms.Panel();
			this.MainMenu = new System.Windows.Forms.MainMenu();
			this.ContextMenuTreeView = new System.Windows.Forms.ContextMenu();
			this.TreeViewMonitors = new System.Windows.Forms.TreeView();
			this.LabelTreeView = new System.Windows.Forms.Label();
			this.MenuItemFile = new System.Windows.Forms.MenuItem();
			this.MenuItemOpen = new System.Windows.Forms.MenuItem();
			this.MenuItemSave = new System.Windows.Forms.MenuItem();
			this.MenuItemImport = new System.Windows.Forms.MenuItem();
			this.MenuItemExit = new System.Windows.Forms.MenuItem();
			this.MenuItemFileSeparator = new System.Windows.Forms.MenuItem();
			this.MenuItemEdit = new System.Windows.Forms.MenuItem();
			this.MenuItemHelp = new System.Windows.Forms.MenuItem();
			this.MenuItemAbout = new System.Windows.Forms.MenuItem();
			this.MenuItemContextAddManufacturers = new System.Windows.Forms.MenuItem();
			this.MenuItemContextDeleteManufacturer = new System.Windows.Forms.MenuItem();
			this.MenuItemContextAddModel = new System.Windows.Forms.MenuItem();
			this.MenuItemContextDeleteModel = new System.Windows.Forms.MenuItem();
			this.MenuItemNew = new System.Windows.Forms.MenuItem();
			this.MenuItemSaveAs = new System.Windows.Forms.MenuItem();
			this.MenuItemContextRenameManufacturer = new System.Windows.Forms.MenuItem();
			this.MenuItemContextRenameModel = new System.Windows.Forms.MenuItem();
			this.ImageListTreeView = new System.Windows.Forms.ImageList(this.components);
			this.ActionAddManufacturer = new ActionList.Actions.Action(this.components);
			this.ActionRenameManufacturer = new ActionList.Actions.Action(this.components);
			this.ActionRemoveManufacturer = new ActionList.Actions.Action(this.components);
			this.ActionRemoveAllManufacturers = new ActionList.Actions.Action(this.components);
			this.ActionAddModel = new ActionList.Actions.Action(this.components);
			this.ActionRenameModel = new ActionList.Actions.Action(this.components);
			this.ActionRemoveModel = new ActionList.Actions.Action(this.components);
			this.ActionRemoveAllModel = new ActionList.Actions.Action(this.components);
			this.SplitterMonitors = new System.Windows.Forms.Splitter();
			this.PanelContainer = new System.Windows.Forms.Panel();
			this.ActionAddMode = new ActionList.Actions.Action(this.components);
			this.ActionRemoveMode = new ActionList.Actions.Action(this.components);
			this.ActionRemoveAllModes = new ActionList.Actions.Action(this.components);
			this.MenuItemContextAddMode = new System.Windows.Forms.MenuItem();
			this.MenuItemContextRemoveAllMode = new System.Windows.Forms.MenuItem();
			this.MenuItemActions = new System.Windows.Forms.MenuItem();
			this.MenuItemAddManufacturer = new System.Windows.Forms.MenuItem();
			this.MenuItemRenameManufacturer = new System.Windows.Forms.MenuItem();
			this.MenuItemRemoveManufacturer = new System.Windows.Forms.MenuItem();
			this.MenuItemAddModel = new System.Windows.Forms.MenuItem();
			this.MenuItemRenameModel = new System.Windows.Forms.MenuItem();
			this.MenuItemRemoveModel = new System.Windows.Forms.MenuItem();
			this.MenuItemAddMode = new System.Windows.Forms.MenuItem();
			this.MenuItemRemoveMode = new System.Windows.Forms.MenuItem();
			this.MenuItemRemoveAllMode = new System.Windows.Forms.MenuItem();
			this.MenuItemRemoveAllManufacturers = new System.Windows.Forms.MenuItem();
			this.MenuItemRemoveAllModels = new System.Windows.Forms.MenuItem();
			this.MenuItemSeparatorManufacturersModels = new System.Windows.Forms.MenuItem();
			this.MenuItemSeparatorModelsModes = new System.Windows.Forms.MenuItem();
			this.MenuItemContextRemoveMode = new System.Windows.Forms.MenuItem();
			this.MenuItemContextRemoveAllManufacturers = new System.Windows.Forms.MenuItem();
			this.MenuItemContextRemoveAllModels = new System.Windows.Forms.MenuItem();
			this.ActionNew = new ActionList.Actions.Action(this.components);
			this.ActionOpen = new ActionList.Actions.Action(this.components);
			this.ActionSave = new ActionList.Actions.Action(this.components);
			this.ActionSaveAs = new ActionList.Actions.Action(this.components);
			this.ActionExit = new ActionList.Actions.Action(this.components);
			this.ActionImport = new ActionList.Actions.Action(this.components);
			this.ImageListToolbar = new System.Windows.Forms.ImageList(this.components);
			this.ActionExportModelToXML = new ActionList.Actions.Action(this.components);
			this.ActionApplyMonitor = new ActionList.Actions.Action(this.components);
			this.MenuItemApplyModel = new System.Windows.Forms.MenuItem();
			this.ActionCut = new ActionList.Actions.Action(this.components);
			this.ActionCopy = new ActionList.Actions.Action(this.components);
			this.ActionPaste = new ActionList.Actions.Action(this.components);
			this.MenuItemCut = new System.Windows.Forms.MenuItem();
			this.MenuItemCopy = new System.Windows.Forms.MenuItem();
			this.MenuItemPaste = new System.Windows.Forms.MenuItem();
			this.MenuItemContextCut = new System.Windows.Forms.MenuItem();
			this.MenuItemContextCopy = new System.Windows.Forms.MenuItem();
			this.MenuItemContextPaste = new System.Windows.Forms.MenuItem();
			this.MenuItemViewToolbar = new System.Windows.Forms.MenuItem();
			this.MenuItemApplyMonitor = new System.Windows.Forms.MenuItem();
			this.MenuItemContextSeparatorManufacturersModels = new System.Windows.Forms.MenuItem();
			this.MenuItemContextSeparatorModelsModes = new System.Windows.Forms.MenuItem();
			this.MenuItemContextSeparatorModesEdit = new System.Windows.Forms.MenuItem();
			this.PanelToolbar = new System.Windows.Forms.Panel();
			this.MenuItemImportExitSeparator = new System.Windows.Forms.MenuItem();
			this.MenuItemView = new System.Windows.Forms.MenuItem();
			this.MenuItemAdvanced = new System.Windows.Forms.MenuItem();
			this.MenuItemExportToXML = new System.Windows.Forms.MenuItem();
			this.MenuItemContextExportToXML = new System.Windows.Forms.MenuItem();
			this.ActionResetMatroxMonitor = new ActionList.Actions.Action(this.components);
			this.MenuItemResetMatroxMonitor = new System.Windows.Forms.MenuItem();
			this.MenuItemShowConfirmationDlg = new System.Windows.Forms.MenuItem();
			this.MenuItemConfirmRemoveManufacturer = new System.Windows.Forms.MenuItem();
			this.MenuItemConfirmRemoveModel = new System.Windows.Forms.MenuItem();
			this.MenuItemConfirmRemoveMode = new System.Windows.Forms.MenuItem();
			this.MenuItemConfirmRemoveAllManufacturers = new System.Windows.Forms.MenuItem();
			this.MenuItemConfirmRemoveAllModels = new System.Windows.Forms.MenuItem();
			this.MenuItemConfirmRemoveAllModes = new System.Windows.Forms.MenuItem();
			this.MenuItemConfirmApplyModel = new System.Windows.Forms.MenuItem();
			this.MenuItemConfirmResetMonitor = new System.Windows.Forms.MenuItem();
			this.MenuItemDisclaimer = new System.Windows.Forms.MenuItem();
			this.MenuItemConfirmRemoveSingleAll = new System.Windows.Forms.MenuItem();
			this.MenuItemSeparatorConfirmAllAction = new System.Windows.Forms.MenuItem();
			this.MenuItemDisclaimerAboutSeparator = new System.Windows.Forms.MenuItem();
			this.ButtonSaveAs = new System.Windows.Forms.Button();
			this.ButtonNew = new System.Windows.Forms.Button();
			this.ButtonOpen = new System.Windows.Forms.Button();
			this.ButtonSave = new System.Windows.Forms.Button();
			this.ButtonImport = new System.Windows.Forms.Button();
			this.ButtonAddManufacturer = new System.Windows.Forms.Button();
			this.ButtonRemoveManufacturer = new System.Windows.Forms.Button();
			this.ButtonRenameManufacturer = new System.Windows.Forms.Button();
			this.ButtonRemoveAllManufacturers = new System.Windows.Forms.Button();
			this.ButtonAddModel = new System.Windows.Forms.Button();
			this.ButtonRemoveModel = new System.Windows.Forms.Button();
			this.ButtonRenameModel = new System.Windows.Forms.Button();
			this.ButtonRemoveAllModels = new System.Windows.Forms.Button();
			this.ButtonApplyModel = new System.Windows.Forms.Button();
			this.ButtonAddMode = new System.Windows.Forms.Button();
			this.ButtonRemoveMode = new System.Windows.Forms.Button();
			this.ButtonRemoveAllModes = new System.Windows.Forms.Button();
			this.MenuItemHelpTopic = new System.Windows.Forms.MenuItem();
			this.MenuItemHelpDisclaimerSeparator = new System.Windows.Forms.MenuItem();
			this.ActionModifySetup = new ActionList.Actions.Action(this.components);
			this.MenuItemModifySetup = new System.Windows.Forms.MenuItem();
			this.MenuItemConfirmModifySetup = new System.Windows.Forms.MenuItem();
			this.FormAppearanceSaver = new global::FormAppearanceSaver.FormAppearanceSaver(this.components);
			this.PanelToolbar.SuspendLayout();
			this.PanelMonitors.SuspendLayout();
			this.SuspendLayout();
			// 
			// ActionNew
			// 
			this.ActionNew.Execute += new System.EventHandler(this.ActionNew_Execute);
			this.ActionListActions.SetAction(this.MenuItemNew, this.ActionNew);
			this.ActionListActions.SetAction(this.ButtonNew, this.ActionNew);
			// 
			// ActionOpen
			// 
			this.ActionOpen.Execute += new System.EventHandler(this.ActionOpen_Execute);
			this.ActionListActions.SetAction(this.MenuItemOpen, this.ActionOpen);
			this.ActionListActions.SetAction(this.ButtonOpen, this.ActionOpen);
			// 
			// ActionSave
			// 
			this.ActionSave.Execute += new System.EventHandler(this.ActionSave_Execute);
			this.ActionSave.Update += new System.EventHandler(this.ActionSave_Update);
			this.ActionListActions.SetAction(this.MenuItemSave, this.ActionSave);
			this.ActionListActions.SetAction(this.ButtonSave, this.ActionSave);
			// 
			// ActionSaveAs
			// 
			this.ActionSaveAs.Execute += new System.EventHandler(this.ActionSaveAs_Execute);
			this.ActionListActions.SetAction(this.MenuItemSaveAs, this.ActionSaveAs);
			this.ActionListActions.SetAction(this.ButtonSaveAs, this.ActionSaveAs);
			// 
			// ActionImport
			// 
			this.ActionImport.Execute += new System.EventHandler(this.ActionImport_Execute);
			this.ActionListActions.SetAction(this.MenuItemImport, this.ActionImport);
			this.ActionListActions.SetAction(this.ButtonImport, this.ActionImport);
			// 
			// ActionExit
			// 
			this.ActionExit.Execute += new System.EventHandler(this.MenuItemExit_Click);
			this.ActionListActions.SetAction(this.MenuItemExit, this.ActionExit);
			// 
			// ActionCut
			// 
			this.ActionCut.Execute += new System.EventHandler(this.ActionCut_Execute);
			this.ActionListActions.SetAction(this.MenuItemCut, this.ActionCut);
			this.ActionListActions.SetAction(this.MenuItemContextCut, this.ActionCut);
			// 
			// ActionCopy
			// 
			this.ActionCopy.Execute += new System.EventHandler(this.ActionCopy_Execute);
			this.ActionListActions.SetAction(this.MenuItemCopy, this.ActionCopy);
			this.ActionListActions.SetAction(this.MenuItemContextCopy, this.ActionCopy);
			// 
			// ActionPaste
			// 
			this.ActionPaste.Execute += new System.EventHandler(this.ActionPaste_Execute);
			this.ActionPaste.Update += new System.EventHandler(this.ActionPaste_Update);
			this.ActionListActions.SetAction(this.MenuItemPaste, this.ActionPaste);
			this.ActionListActions.SetAction(this.MenuItemContextPaste, this.ActionPaste);
			// 
			// ActionAddManufacturer
			// 
			this.ActionAddManufacturer.Execute += new System.EventHandler(this.ActionAddManufacturer_Execute);
			this.ActionAddManufacturer.Update += new System.EventHandler(this.ActionAddManufacturer_Update);
			this.ActionListActions.SetAction(this.MenuItemAddManufacturer, this.ActionAddManufacturer);
			this.ActionListActions.SetAction(this.MenuItemContextAddManufacturers, this.ActionAddManufacturer);
			this.ActionListActions.SetAction(this.ButtonAddManufacturer, this.ActionAddManufacturer);
			// 
			// ActionRenameManufacturer
			// 
			this.ActionRenameManufacturer.Execute += new System.EventHandler(this.ActionRenameManufacturer_Execute);
			this.ActionRenameManufacturer.Update += new System.EventHandler(this.ActionRenameManufacturer_Update);
			this.ActionListActions.SetAction(this.MenuItemRenameManufacturer, this.ActionRenameManufacturer);
			this.ActionListActions.SetAction(this.MenuItemContextRenameManufacturer, this.ActionRenameManufacturer);
			this.ActionListActions.SetAction(this.ButtonRenameManufacturer, this.ActionRenameManufacturer);
			// 
			// ActionRemoveManufacturer
			// 
			this.ActionRemoveManufacturer.Execute += new System.EventHandler(this.ActionRemoveManufacturer_Execute);
			this.ActionRemoveManufacturer.Update += new System.EventHandler(this.ActionRemoveManufacturer_Update);
			this.ActionListActions.SetAction(this.MenuItemRemoveManufacturer, this.ActionRemoveManufacturer);
			this.ActionListActions.SetAction(this.MenuItemContextDeleteManufacturer, this.ActionRemoveManufacturer);
			this.ActionListActions.SetAction(this.ButtonRemoveManufacturer, this.ActionRemoveManufacturer);
			// 
			// ActionRemoveAllManufacturers
			// 
			this.ActionRemoveAllManufacturers.Execute += new System.EventHandler(this.ActionRemoveAllManufacturers_Execute);
			this.ActionRemoveAllManufacturers.Update += new System.EventHandler(this.ActionRemoveAllManufacturers_Update);
			this.ActionListActions.SetAction(this.MenuItemRemoveAllManufacturers, this.ActionRemoveAllManufacturers);
			this.ActionListActions.SetAction(this.MenuItemContextRemoveAllManufacturers, this.ActionRemoveAllManufacturers);
			this.ActionListActions.SetAction(this.ButtonRemoveAllManufacturers, this.ActionRemoveAllManufacturers);
			// 
			// ActionAddModel
			// 
			this.ActionAddModel.Execute += new System.EventHandler(this.ActionAddModel_Execute);
			this.ActionAddModel.Update += new System.EventHandler(this.ActionAddModel_Update);
			this.ActionListActions.SetAction(this.MenuItemAddModel, this.ActionAddModel);
			this.ActionListActions.SetAction(this.MenuItemContextAddModel, this.ActionAddModel);
			this.ActionListActions.SetAction(this.ButtonAddModel, this.ActionAddModel);
			// 
			// ActionRenameModel
			// 
			this.ActionRenameModel.Execute += new System.EventHandler(this.ActionRenameModel_Execute);
			this.ActionRenameModel.Update += new System.EventHandler(this.ActionRenameModel_Update);
			this.ActionListActions.SetAction(this.MenuItemRenameModel, this.ActionRenameModel);
			this.ActionListActions.SetAction(this.MenuItemContextRenameModel, this.ActionRenameModel);
			this.ActionListActions.SetAction(this.ButtonRenameModel, this.ActionRenameModel);
			// 
			// ActionRemoveModel
			// 
			this.ActionRemoveModel.Execute += new System.EventHandler(this.ActionRemoveModel_Execute);
			this.ActionRemoveModel.Update += new System.EventHandler(this.ActionRemoveModel_Update);
			this.ActionListActions.SetAction(this.MenuItemRemoveModel, this.ActionRemoveModel);
			this.ActionListActions.SetAction(this.MenuItemContextDeleteModel, this.ActionRemoveModel);
			this.ActionListActions.SetAction(this.ButtonRemoveModel, this.ActionRemoveModel);
			// 
			// ActionRemoveAllModel
			// 
			this.ActionRemoveAllModel.Execute += new System.EventHandler(this.ActionRemoveAllModel_Execute);
			this.ActionRemoveAllModel.Update += new System.EventHandler(this.ActionRemoveAllModel_Update);
			this.ActionListActions.SetAction(this.MenuItemRemoveAllModels, this.ActionRemoveAllModel);
			this.ActionListActions.SetAction(this.MenuItemContextRemoveAllModels, this.ActionRemoveAllModel);
			this.ActionListActions.SetAction(this.ButtonRemoveAllModels, this.ActionRemoveAllModel);
			// 
			// ActionAddMode
			// 
			this.ActionAddMode.Execute += new System.EventHandler(this.ActionAddMode_Execute);
			this.ActionAddMode.Update += new System.EventHandler(this.ActionAddMode_Update);
			this.ActionListActions.SetAction(this.MenuItemAddMode, this.ActionAddMode);
			this.ActionListActions.SetAction(this.MenuItemContextAddMode, this.ActionAddMode);
			this.ActionListActions.SetAction(this.ButtonAddMode, this.ActionAddMode);
			// 
			// ActionRemoveMode
			// 
			this.ActionRemoveMode.Execute += new System.EventHandler(this.ActionRemoveMode_Execute);
			this.ActionRemoveMode.Update += new System.EventHandler(this.ActionRemoveMode_Update);
			this.ActionListActions.SetAction(this.MenuItemRemoveMode, this.ActionRemoveMode);
			this.ActionListActions.SetAction(this.MenuItemContextRemoveMode, this.ActionRemoveMode);
			this.ActionListActions.SetAction(this.ButtonRemoveMode, this.ActionRemoveMode);
			// 
			// ActionRemoveAllModes
			// 
			this.ActionRemoveAllModes.Execute += new System.EventHandler(this.ActionRemoveAllModes_Execute);
			this.ActionRemoveAllModes.Update += new System.EventHandler(this.ActionRemoveAllModes_Update);
			this.ActionListActions.SetAction(this.MenuItemRemoveAllMode, this.ActionRemoveAllModes);
			this.ActionListActions.SetAction(this.MenuItemContextRemoveAllMode, this.ActionRemoveAllModes);
			this.ActionListActions.SetAction(this.ButtonRemoveAllModes, this.ActionRemoveAllModes);
			// 
			// ActionApplyMonitor
			// 
			this.ActionApplyMonitor.Execute += new System.EventHandler(this.ActionApplyMonitor_Execute);
			this.ActionApplyMonitor.Update += new System.EventHandler(this.ActionApplyMonitor_Update);
			this.ActionListActions.SetAction(this.MenuItemApplyModel, this.ActionApplyMonitor);
			this.ActionListActions.SetAction(this.MenuItemApplyMonitor, this.ActionApplyMonitor);
			this.ActionListActions.SetAction(this.ButtonApplyModel, this.ActionApplyMonitor);
			// 
			// ActionExportModelToXML
			// 
			this.ActionExportModelToXML.Execute += new System.EventHandler(this.ActionExportModelToXML_Execute);
			this.ActionExportModelToXML.Update += new System.EventHandler(this.ActionExportModelToXML_Update);
			this.ActionListActions.SetAction(this.MenuItemExportToXML, this.ActionExportModelToXML);
			this.ActionListActions.SetAction(this.MenuItemContextExportToXML, this.ActionExportModelToXML);
			// 
			// ActionResetMatroxMonitor
			// 
			this.ActionResetMatroxMonitor.Execute += new System.EventHandler(this.ActionResetMatroxMonitor_Execute);
			this.ActionResetMatroxMonitor.Update += new System.EventHandler(this.ActionResetMatroxMonitor_Update);
			this.ActionListActions.SetAction(this.MenuItemResetMatroxMonitor, this.ActionResetMatroxMonitor);
			// 
			// ActionModifySetup
			// 
			this.ActionModifySetup.Execute += new System.EventHandler(this.ActionModifySetup_Execute);
			this.ActionModifySetup.Update += new System.EventHandler(this.ActionModifySetup_Update);
			this.ActionListActions.SetAction(this.MenuItemModifySetup, this.ActionModifySetup);
			// 
			// MainMenu
			// 
			this.MainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.MenuItemFile, this.MenuItemEdit, this.MenuItemView, this.MenuItemActions, this.MenuItemAdvanced, this.MenuItemHelp});
			// 
			// MenuItemFile
			// 
			this.MenuItemFile.Index = 0;
			this.MenuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.MenuItemNew, this.MenuItemOpen, this.MenuItemSave, this.MenuItemSaveAs, this.MenuItemFileSeparator, this.MenuItemImport, this.MenuItemImportExitSeparator, this.MenuItemExit});
			this.MenuItemFile.Text = "&File";
			// 
			// MenuItemNew
			// 
			this.MenuItemNew.Index = 0;
			this.MenuItemNew.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.MenuItemNew.Text = "&New";
			// 
			// MenuItemOpen
			// 
			this.MenuItemOpen.Index = 1;
			this.MenuItemOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.MenuItemOpen.Text = "&Open...";
			// 
			// MenuItemSave
			// 
			this.MenuItemSave.Index = 2;
			this.MenuItemSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.MenuItemSave.Text = "&Save";
			// 
			// MenuItemSaveAs
			// 
			this.MenuItemSaveAs.Index = 3;
			this.MenuItemSaveAs.Text = "Save &As...";
			// 
			// MenuItemFileSeparator
			// 
			this.MenuItemFileSeparator.Index = 4;
			this.MenuItemFileSeparator.Text = "-";
			// 
			// MenuItemImport
			// 
			this.MenuItemImport.Index = 5;
			this.MenuItemImport.Text = "&Import...";
			// 
			// MenuItemImportExitSeparator
			// 
			this.MenuItemImportExitSeparator.Index = 6;
			this.MenuItemImportExitSeparator.Text = "-";
			// 
			// MenuItemExit
			// 
			this.MenuItemExit.Index = 7;
			this.MenuItemExit.Text = "E&xit";
			this.MenuItemExit.Click += new System.EventHandler(this.MenuItemExit_Click);
			// 
			// MenuItemEdit
			// 
			this.MenuItemEdit.Index = 1;
			this.MenuItemEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.MenuItemCut, this.MenuItemCopy, this.MenuItemPaste});
			this.MenuItemEdit.Text = "&Edit";
			// 
			// MenuItemCut
			// 
			this.MenuItemCut.Index = 0;
			this.MenuItemCut.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			this.MenuItemCut.Text = "Cu&t";
			// 
			// MenuItemCopy
			// 
			this.MenuItemCopy.Index = 1;
			this.MenuItemCopy.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			this.MenuItemCopy.Text = "&Copy";
			// 
			// MenuItemPaste
			// 
			this.MenuItemPaste.Index = 2;
			this.MenuItemPaste.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			this.MenuItemPaste.Text = "&Paste";
			// 
			// MenuItemView
			// 
			this.MenuItemView.Index = 2;
			this.MenuItemView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.MenuItemViewToolbar});
			this.MenuItemView.Text = "&View";
			// 
			// MenuItemViewToolbar
			// 
			this.MenuItemViewToolbar.Index = 0;
			this.MenuItemViewToolbar.Text = "&Toolbar";
			this.MenuItemViewToolbar.Click += new System.EventHandler(this.MenuItemViewToolbar_Click);
			// 
			// MenuItemActions
			// 
			this.MenuItemActions.Index = 3;
			this.MenuItemActions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.MenuItemAddManufacturer, this.MenuItemRenameManufacturer, this.MenuItemRemoveManufacturer, this.MenuItemRemoveAllManufacturers, this.MenuItemSeparatorManufacturersModels, this.MenuItemAddModel, this.MenuItemRenameModel, this.MenuItemRemoveModel, this.MenuItemRemoveAllModels, this.MenuItemSeparatorModelsModes, this.MenuItemAddMode, this.MenuItemRemoveMode, this.MenuItemRemoveAllMode, this.MenuItemApplyModel});
			this.MenuItemActions.Text = "&Actions";
			// 
			// MenuItemAddManufacturer
			// 
			this.MenuItemAddManufacturer.Index = 0;
			this.MenuItemAddManufacturer.Text = "Add &manufacturer";
			// 
			// MenuItemRenameManufacturer
			// 
			this.MenuItemRenameManufacturer.Index = 1;
			this.MenuItemRenameManufacturer.Text = "Rename manufacturer";
			// 
			// MenuItemRemoveManufacturer
			// 
			this.MenuItemRemoveManufacturer.Index = 2;
			this.MenuItemRemoveManufacturer.Text = "Remove manufacturer";
			// 
			// MenuItemRemoveAllManufacturers
			// 
			this.MenuItemRemoveAllManufacturers.Index = 3;
			this.MenuItemRemoveAllManufacturers.Text = "Remove all manufacturers";
			// 
			// MenuItemSeparatorManufacturersModels
			// 
			this.MenuItemSeparatorManufacturersModels.Index = 4;
			this.MenuItemSeparatorManufacturersModels.Text = "-";
			// 
			// MenuItemAddModel
			// 
			this.MenuItemAddModel.Index = 5;
			this.MenuItemAddModel.Text = "Add m&odel";
			// 
			// MenuItemRenameModel
			// 
			this.MenuItemRenameModel.Index = 6;
			this.MenuItemRenameModel.Text = "Rename model";
			// 
			// MenuItemRemoveModel
			// 
			this.MenuItemRemoveModel.Index = 7;
			this.MenuItemRemoveModel.Text = "Remove model";
			// 
			// MenuItemRemoveAllModels
			// 
			this.MenuItemRemoveAllModels.Index = 8;
			this.MenuItemRemoveAllModels.Text = "Remove all models";
			// 
			// MenuItemSeparatorModelsModes
			// 
			this.MenuItemSeparatorModelsModes.Index = 9;
			this.MenuItemSeparatorModelsModes.Text = "-";
			// 
			// MenuItemAddMode
			// 
			this.MenuItemAddMode.Index = 10;
			this.MenuItemAddMode.Text = "Add mo&de...";
			// 
			// MenuItemRemoveMode
			// 
			this.MenuItemRemoveMode.Index = 11;
			this.MenuItemRemoveMode.Text = "Remove mode";
			// 
			// MenuItemRemoveAllMode
			// 
			this.MenuItemRemoveAllMode.Index = 12;
			this.MenuItemRemoveAllMode.Text = "Remove all modes";
			// 
			// MenuItemApplyModel
			// 
			this.MenuItemApplyModel.Index = 13;
			this.MenuItemApplyModel.Text = "A&pply model...";
			// 
			// MenuItemAdvanced
			// 
			this.MenuItemAdvanced.Index = 4;
			this.MenuItemAdvanced.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.MenuItemApplyMonitor, this.MenuItemResetMatroxMonitor, this.MenuItemExportToXML, this.MenuItemModifySetup, this.MenuItemShowConfirmationDlg});
			this.MenuItemAdvanced.Text = "A&dvanced";
			// 
			// MenuItemApplyMonitor
			// 
			this.MenuItemApplyMonitor.Index = 0;
			this.MenuItemApplyMonitor.Text = "&Apply monitor...";
			// 
			// MenuItemResetMatroxMonitor
			// 
			this.MenuItemResetMatroxMonitor.Index = 1;
			this.MenuItemResetMatroxMonitor.Text = "&Reset monitor profiles";
			// 
			// MenuItemExportToXML
			// 
			this.MenuItemExportToXML.Index = 2;
			this.MenuItemExportToXML.Text = "&Export to XML...";
			// 
			// MenuItemModifySetup
			// 
			this.MenuItemModifySetup.Index = 3;
			this.MenuItemModifySetup.Text = "&Modify setup...";
			// 
			// MenuItemShowConfirmationDlg
			// 
			this.MenuItemShowConfirmationDlg.Index = 4;
			this.MenuItemShowConfirmationDlg.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.MenuItemConfirmRemoveManufacturer, this.MenuItemConfirmRemoveModel, this.MenuItemConfirmRemoveMode, this.MenuItemConfirmRemoveSingleAll, this.MenuItemConfirmRemoveAllManufacturers, this.MenuItemConfirmRemoveAllModels, this.MenuItemConfirmRemoveAllModes, this.MenuItemSeparatorConfirmAllAction, this.MenuItemConfirmApplyModel, this.MenuItemConfirmResetMonitor, this.MenuItemConfirmModifySetup});
			this.MenuItemShowConfirmationDlg.Text = "&Confirmations";
			// 
			// MenuItemConfirmRemoveManufacturer
			// 
			this.MenuItemConfirmRemoveManufacturer.Index = 0;
			this.MenuItemConfirmRemoveManufacturer.Text = "Remove manufacturer";
			this.MenuItemConfirmRemoveManufacturer.Click += new System.EventHandler(this.MenuItemConfirmRemoveManufacturer_Click);
			// 
			// MenuItemConfirmRemoveModel
			// 
			this.MenuItemConfirmRemoveModel.Index = 1;
			this.MenuItemConfirmRemoveModel.Text = "Remove model";
			this.MenuItemConfirmRemoveModel.Click += new System.EventHandler(this.MenuItemConfirmRemoveModel_Click);
			// 
			// MenuItemConfirmRemoveMode
			// 
			this.MenuItemConfirmRemoveMode.Index = 2;
			this.MenuItemConfirmRemoveMode.Text = "Remove mode";
			this.MenuItemConfirmRemoveMode.Click += new System.EventHandler(this.MenuItemConfirmRemoveMode_Click);
			// 
			// MenuItemConfirmRemoveSingleAll
			// 
			this.MenuItemConfirmRemoveSingleAll.Index = 3;
			this.MenuItemConfirmRemoveSingleAll.Text = "-";
			// 
			// MenuItemConfirmRemoveAllManufacturers
			// 
			this.MenuItemConfirmRemoveAllManufacturers.Index = 4;
			this.MenuItemConfirmRemoveAllManufacturers.Text = "Remove all manufacturers";
			this.MenuItemConfirmRemoveAllManufacturers.Click += new System.EventHandler(this.MenuItemConfirmRemoveAllManufacturers_Click);
			// 
			// MenuItemConfirmRemoveAllModels
			// 
			this.MenuItemConfirmRemoveAllModels.Index = 5;
			this.MenuItemConfirmRemoveAllModels.Text = "Remove all models";
			this.MenuItemConfirmRemoveAllModels.Click += new System.EventHandler(this.MenuItemConfirmRemoveAllModels_Click);
			// 
			// MenuItemConfirmRemoveAllModes
			// 
			this.MenuItemConfirmRemoveAllModes.Index = 6;
			this.MenuItemConfirmRemoveAllModes.Text = "Remove all modes";
			this.MenuItemConfirmRemoveAllModes.Click += new System.EventHandler(this.MenuItemConfirmRemoveAllModes_Click);
			// 
			// MenuItemSeparatorConfirmAllAction
			// 
			this.MenuItemSeparatorConfirmAllAction.Index = 7;
			this.MenuItemSeparatorConfirmAllAction.Text = "-";
			// 
			// MenuItemConfirmApplyModel
			// 
			this.MenuItemConfirmApplyModel.Index = 8;
			this.MenuItemConfirmApplyModel.Text = "Apply model";
			this.MenuItemConfirmApplyModel.Click += new System.EventHandler(this.MenuItemConfirmApplyModel_Click);
			// 
			// MenuItemConfirmResetMonitor
			// 
			this.MenuItemConfirmResetMonitor.Index = 9;
			this.MenuItemConfirmResetMonitor.Text = "Reset monitor profiles";
			this.MenuItemConfirmResetMonitor.Click += new System.EventHandler(this.MenuItemConfirmResetMonitor_Click);
			// 
			// MenuItemConfirmModifySetup
			// 
			this.MenuItemConfirmModifySetup.Index = 10;
			this.MenuItemConfirmModifySetup.Text = "Modify setup";
			this.MenuItemConfirmModifySetup.Click += new System.EventHandler(this.MenuItemConfirmModifySetup_Click);
			// 
			// MenuItemHelp
			// 
			this.MenuItemHelp.Index = 5;
			this.MenuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.MenuItemHelpTopic, this.MenuItemHelpDisclaimerSeparator, this.MenuItemDisclaimer, this.MenuItemDisclaimerAboutSeparator, this.MenuItemAbout});
			this.MenuItemHelp.Text = "&Help";
			// 
			// MenuItemHelpTopic
			// 
			this.MenuItemHelpTopic.Index = 0;
			this.MenuItemHelpTopic.Shortcut = System.Windows.Forms.Shortcut.F1;
			this.MenuItemHelpTopic.Text = "&Help topics";
			this.MenuItemHelpTopic.Click += new System.EventHandler(this.MenuItemHelpTopic_Click);
			// 
			// MenuItemHelpDisclaimerSeparator
			// 
			this.MenuItemHelpDisclaimerSeparator.Index = 1;
			this.MenuItemHelpDisclaimerSeparator.Text = "-";
			// 
			// MenuItemDisclaimer
			// 
			this.MenuItemDisclaimer.Index = 2;
			this.MenuItemDisclaimer.Text = "&Disclaimer...";
			this.MenuItemDisclaimer.Click += new System.EventHandler(this.MenuItemDisclaimer_Click);
			// 
			// MenuItemDisclaimerAboutSeparator
			// 
			this.MenuItemDisclaimerAboutSeparator.Index = 3;
			this.MenuItemDisclaimerAboutSeparator.Text = "-";
			// 
			// MenuItemAbout
			// 
			this.MenuItemAbout.Index = 4;
			this.MenuItemAbout.Text = "&About...";
			this.MenuItemAbout.Click += new System.EventHandler(this.MenuItemAbout_Click);
			// 
			// ContextMenuTreeView
			// 
			this.ContextMenuTreeView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.MenuItemContextAddManufacturers, this.MenuItemContextRenameManufacturer, this.MenuItemContextDeleteManufacturer, this.MenuItemContextRemoveAllManufacturers, this.MenuItemContextSeparatorManufacturersModels, this.MenuItemContextAddModel, this.MenuItemContextRenameModel, this.MenuItemContextDeleteModel, this.MenuItemContextRemoveAllModels, this.MenuItemContextSeparatorModelsModes, this.MenuItemContextAddMode, this.MenuItemContextRemoveMode, this.MenuItemContextRemoveAllMode, this.MenuItemContextExportToXML, this.MenuItemContextSeparatorModesEdit, this.MenuItemContextCut, this.MenuItemContextCopy, this.MenuItemContextPaste});
			this.ContextMenuTreeView.Popup += new System.EventHandler(this.ContextMenuTreeView_Popup);
			// 
			// MenuItemContextAddManufacturers
			// 
			this.MenuItemContextAddManufacturers.Index = 0;
			this.MenuItemContextAddManufacturers.Text = "Add manufacturer";
			// 
			// MenuItemContextRenameManufacturer
			// 
			this.MenuItemContextRenameManufacturer.Index = 1;
			this.MenuItemContextRenameManufacturer.Text = "Rename manufacturer";
			// 
			// MenuItemContextDeleteManufacturer
			// 
			this.MenuItemContextDeleteManufacturer.Index = 2;
			this.MenuItemContextDeleteManufacturer.Text = "Remove manufacturer";
			// 
			// MenuItemContextRemoveAllManufacturers
			// 
			this.MenuItemContextRemoveAllManufacturers.Index = 3;
			this.MenuItemContextRemoveAllManufacturers.Text = "Remove all manufacturers";
			// 
			// MenuItemContextSeparatorManufacturersModels
			// 
			this.MenuItemContextSeparatorManufacturersModels.Index = 4;
			this.MenuItemContextSeparatorManufacturersModels.Text = "-";
			// 
			// MenuItemContextAddModel
			// 
			this.MenuItemContextAddModel.Index = 5;
			this.MenuItemContextAddModel.Text = "Add model";
			// 
			// MenuItemContextRenameModel
			// 
			this.MenuItemContextRenameModel.Index = 6;
			this.MenuItemContextRenameModel.Text = "Rename model";
			// 
			// MenuItemContextDeleteModel
			// 
			this.MenuItemContextDeleteModel.Index = 7;
			this.MenuItemContextDeleteModel.Text = "Remove model";
			// 
			// MenuItemContextRemoveAllModels
			// 
			this.MenuItemContextRemoveAllModels.Index = 8;
			this.MenuItemContextRemoveAllModels.Text = "Remove all models";
			// 
			// MenuItemContextSeparatorModelsModes
			// 
			this.MenuItemContextSeparatorModelsModes.Index = 9;
			this.MenuItemContextSeparatorModelsModes.Text = "-";
			// 
			// MenuItemContextAddMode
			// 
			this.MenuItemContextAddMode.Index = 10;
			this.MenuItemContextAddMode.Text = "Add mode...";
			// 
			// MenuItemContextRemoveMode
			// 
			this.MenuItemContextRemoveMode.Index = 11;
			this.MenuItemContextRemoveMode.Text = "Remove mode";
			// 
			// MenuItemContextRemoveAllMode
			// 
			this.MenuItemContextRemoveAllMode.Index = 12;
			this.MenuItemContextRemoveAllMode.Text = "Remove all modes";
			// 
			// MenuItemContextExportToXML
			// 
			this.MenuItemContextExportToXML.Index = 13;
			this.MenuItemContextExportToXML.Text = "Export to XML...";
			// 
			// MenuItemContextSeparatorModesEdit
			// 
			this.MenuItemContextSeparatorModesEdit.Index = 14;
			this.MenuItemContextSeparatorModesEdit.Text = "-";
			// 
			// MenuItemContextCut
			// 
			this.MenuItemContextCut.Index = 15;
			this.MenuItemContextCut.Text = "Cut";
			// 
			// MenuItemContextCopy
			// 
			this.MenuItemContextCopy.Index = 16;
			this.MenuItemContextCopy.Text = "Copy";
			// 
			// MenuItemContextPaste
			// 
			this.MenuItemContextPaste.Index = 17;
			this.MenuItemContextPaste.Text = "Paste";
			// 
			// PanelToolbar
			// 
			this.PanelToolbar.Controls.AddRange(new System.Windows.Forms.Control[] {this.ButtonNew, this.ButtonOpen, this.ButtonSave, this.ButtonSaveAs, this.ButtonImport, this.ButtonAddManufacturer, this.ButtonRenameManufacturer, this.ButtonRemoveManufacturer, this.ButtonRemoveAllManufacturers, this.ButtonAddModel, this.ButtonRenameModel, this.ButtonRemoveModel, this.ButtonRemoveAllModels, this.ButtonApplyModel, this.ButtonAddMode, this.ButtonRemoveMode, this.ButtonRemoveAllModes});
			this.PanelToolbar.Dock = System.Windows.Forms.DockStyle.Top;
			this.PanelToolbar.Location = new System.Drawing.Point(0, 0);
			this.PanelToolbar.Name = "PanelToolbar";
			this.PanelToolbar.Size = new System.Drawing.Size(960, 62);
			this.PanelToolbar.TabIndex = 0;
			// 
			// ButtonNew
			// 
			this.ButtonNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonNew.Location = new System.Drawing.Point(4, 4);
			this.ButtonNew.Name = "ButtonNew";
			this.ButtonNew.Size = new System.Drawing.Size(50, 25);
			this.ButtonNew.TabIndex = 0;
			this.ButtonNew.TabStop = false;
			this.ButtonNew.Text = "New";
			// 
			// ButtonOpen
			// 
			this.ButtonOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonOpen.Location = new System.Drawing.Point(57, 4);
			this.ButtonOpen.Name = "ButtonOpen";
			this.ButtonOpen.Size = new System.Drawing.Size(50, 25);
			this.ButtonOpen.TabIndex = 1;
			this.ButtonOpen.TabStop = false;
			this.ButtonOpen.Text = "Open";
			// 
			// ButtonSave
			// 
			this.ButtonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonSave.Location = new System.Drawing.Point(110, 4);
			this.ButtonSave.Name = "ButtonSave";
			this.ButtonSave.Size = new System.Drawing.Size(50, 25);
			this.ButtonSave.TabIndex = 2;
			this.ButtonSave.TabStop = false;
			this.ButtonSave.Text = "Save";
			// 
			// ButtonSaveAs
			// 
			this.ButtonSaveAs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonSaveAs.Location = new System.Drawing.Point(163, 4);
			this.ButtonSaveAs.Name = "ButtonSaveAs";
			this.ButtonSaveAs.Size = new System.Drawing.Size(63, 25);
			this.ButtonSaveAs.TabIndex = 3;
			this.ButtonSaveAs.TabStop = false;
			this.ButtonSaveAs.Text = "Save as";
			// 
			// ButtonImport
			// 
			this.ButtonImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonImport.Location = new System.Drawing.Point(229, 4);
			this.ButtonImport.Name = "ButtonImport";
			this.ButtonImport.Size = new System.Drawing.Size(56, 25);
			this.ButtonImport.TabIndex = 4;
			this.ButtonImport.TabStop = false;
			this.ButtonImport.Text = "Import";
			// 
			// ButtonAddManufacturer
			// 
			this.ButtonAddManufacturer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonAddManufacturer.Location = new System.Drawing.Point(300, 4);
			this.ButtonAddManufacturer.Name = "ButtonAddManufacturer";
			this.ButtonAddManufacturer.Size = new System.Drawing.Size(126, 25);
			this.ButtonAddManufacturer.TabIndex = 5;
			this.ButtonAddManufacturer.TabStop = false;
			this.ButtonAddManufacturer.Text = "Add manufacturer";
			// 
			// ButtonRenameManufacturer
			// 
			this.ButtonRenameManufacturer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonRenameManufacturer.Location = new System.Drawing.Point(429, 4);
			this.ButtonRenameManufacturer.Name = "ButtonRenameManufacturer";
			this.ButtonRenameManufacturer.Size = new System.Drawing.Size(147, 25);
			this.ButtonRenameManufacturer.TabIndex = 6;
			this.ButtonRenameManufacturer.TabStop = false;
			this.ButtonRenameManufacturer.Text = "Rename manufacturer";
			// 
			// ButtonRemoveManufacturer
			// 
			this.ButtonRemoveManufacturer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonRemoveManufacturer.Location = new System.Drawing.Point(579, 4);
			this.ButtonRemoveManufacturer.Name = "ButtonRemoveManufacturer";
			this.ButtonRemoveManufacturer.Size = new System.Drawing.Size(147, 25);
			this.ButtonRemoveManufacturer.TabIndex = 7;
			this.ButtonRemoveManufacturer.TabStop = false;
			this.ButtonRemoveManufacturer.Text = "Remove manufacturer";
			// 
			// ButtonRemoveAllManufacturers
			// 
			this.ButtonRemoveAllManufacturers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonRemoveAllManufacturers.Location = new System.Drawing.Point(729, 4);
			this.ButtonRemoveAllManufacturers.Name = "ButtonRemoveAllManufacturers";
			this.ButtonRemoveAllManufacturers.Size = new System.Drawing.Size(182, 25);
			this.ButtonRemoveAllManufacturers.TabIndex = 8;
			this.ButtonRemoveAllManufacturers.TabStop = false;
			this.ButtonRemoveAllManufacturers.Text = "Remove all manufacturers";
			// 
			// ButtonAddModel
			// 
			this.ButtonAddModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonAddModel.Location = new System.Drawing.Point(4, 33);
			this.ButtonAddModel.Name = "ButtonAddModel";
			this.ButtonAddModel.Size = new System.Drawing.Size(77, 25);
			this.ButtonAddModel.TabIndex = 9;
			this.ButtonAddModel.TabStop = false;
			this.ButtonAddModel.Text = "Add model";
			// 
			// ButtonRenameModel
			// 
			this.ButtonRenameModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonRenameModel.Location = new System.Drawing.Point(84, 33);
			this.ButtonRenameModel.Name = "ButtonRenameModel";
			this.ButtonRenameModel.Size = new System.Drawing.Size(98, 25);
			this.ButtonRenameModel.TabIndex = 10;
			this.ButtonRenameModel.TabStop = false;
			this.ButtonRenameModel.Text = "Rename model";
			// 
			// ButtonRemoveModel
			// 
			this.ButtonRemoveModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonRemoveModel.Location = new System.Drawing.Point(185, 33);
			this.ButtonRemoveModel.Name = "ButtonRemoveModel";
			this.ButtonRemoveModel.Size = new System.Drawing.Size(98, 25);
			this.ButtonRemoveModel.TabIndex = 11;
			this.ButtonRemoveModel.TabStop = false;
			this.ButtonRemoveModel.Text = "Remove model";
			// 
			// ButtonRemoveAllModels
			// 
			this.ButtonRemoveAllModels.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonRemoveAllModels.Location = new System.Drawing.Point(286, 33);
			this.ButtonRemoveAllModels.Name = "ButtonRemoveAllModels";
			this.ButtonRemoveAllModels.Size = new System.Drawing.Size(133, 25);
			this.ButtonRemoveAllModels.TabIndex = 12;
			this.ButtonRemoveAllModels.TabStop = false;
			this.ButtonRemoveAllModels.Text = "Remove all models";
			// 
			// ButtonApplyModel
			// 
			this.ButtonApplyModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonApplyModel.Location = new System.Drawing.Point(422, 33);
			this.ButtonApplyModel.Name = "ButtonApplyModel";
			this.ButtonApplyModel.Size = new System.Drawing.Size(91, 25);
			this.ButtonApplyModel.TabIndex = 13;
			this.ButtonApplyModel.TabStop = false;
			this.ButtonApplyModel.Text = "Apply model";
			// 
			// ButtonAddMode
			// 
			this.ButtonAddMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonAddMode.Location = new System.Drawing.Point(528, 33);
			this.ButtonAddMode.Name = "ButtonAddMode";
			this.ButtonAddMode.Size = new System.Drawing.Size(70, 25);
			this.ButtonAddMode.TabIndex = 14;
			this.ButtonAddMode.TabStop = false;
			this.ButtonAddMode.Text = "Add mode";
			// 
			// ButtonRemoveMode
			// 
			this.ButtonRemoveMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonRemoveMode.Location = new System.Drawing.Point(601, 33);
			this.ButtonRemoveMode.Name = "ButtonRemoveMode";
			this.ButtonRemoveMode.Size = new System.Drawing.Size(91, 25);
			this.ButtonRemoveMode.TabIndex = 15;
			this.ButtonRemoveMode.TabStop = false;
			this.ButtonRemoveMode.Text = "Remove mode";
			// 
			// ButtonRemoveAllModes
			// 
			this.ButtonRemoveAllModes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonRemoveAllModes.Location = new System.Drawing.Point(695, 33);
			this.ButtonRemoveAllModes.Name = "ButtonRemoveAllModes";
			this.ButtonRemoveAllModes.Size = new System.Drawing.Size(126, 25);
			this.ButtonRemoveAllModes.TabIndex = 16;
			this.ButtonRemoveAllModes.TabStop = false;
			this.ButtonRemoveAllModes.Text = "Remove all modes";
			// 
			// PanelMonitors
			// 
			this.PanelMonitors.Controls.Add(this.TreeViewMonitors);
			this.PanelMonitors.Controls.Add(this.LabelTreeView);
			this.PanelMonitors.Dock = System.Windows.Forms.DockStyle.Left;
			this.PanelMonitors.Location = new System.Drawing.Point(0, 62);
			this.PanelMonitors.Name = "PanelMonitors";
			this.PanelMonitors.Size = new System.Drawing.Size(240, 578);
			this.PanelMonitors.TabIndex = 1;
			// 
			// LabelTreeView
			// 
			this.LabelTreeView.Dock = System.Windows.Forms.DockStyle.Top;
			this.LabelTreeView.Location = new System.Drawing.Point(0, 0);
			this.LabelTreeView.Name = "LabelTreeView";
			this.LabelTreeView.Size = new System.Drawing.Size(240, 22);
			this.LabelTreeView.TabIndex = 0;
			this.LabelTreeView.Text = "Monitors";
			this.LabelTreeView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TreeViewMonitors
			// 
			this.TreeViewMonitors.ContextMenu = this.ContextMenuTreeView;
			this.TreeViewMonitors.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TreeViewMonitors.HideSelection = false;
			this.TreeViewMonitors.ImageIndex = 0;
			this.TreeViewMonitors.ImageList = this.ImageListTreeView;
			this.TreeViewMonitors.Location = new System.Drawing.Point(0, 22);
			this.TreeViewMonitors.Name = "TreeViewMonitors";
			this.TreeViewMonitors.SelectedImageIndex = 0;
			this.TreeViewMonitors.Size = new System.Drawing.Size(240, 556);
			this.TreeViewMonitors.TabIndex = 1;
			this.TreeViewMonitors.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeViewMonitors_MouseDown);
			this.TreeViewMonitors.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.TreeViewMonitors_AfterLabelEdit);
			this.TreeViewMonitors.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewMonitors_AfterSelect);
			// 
			// ImageListTreeView
			// 
			this.ImageListTreeView.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ImageListTreeView.ImageSize = new System.Drawing.Size(16, 16);
			this.ImageListTreeView.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.ImageListTreeView.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.ImageListTreeView.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.ImageListTreeView.Images.Add(new System.Drawing.Bitmap(16, 16));
			// 
			// ImageListToolbar
			// 
			this.ImageListToolbar.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// SplitterMonitors
			// 
			this.SplitterMonitors.Location = new System.Drawing.Point(240, 62);
			this.SplitterMonitors.Name = "SplitterMonitors";
			this.SplitterMonitors.Size = new System.Drawing.Size(4, 578);
			this.SplitterMonitors.TabIndex = 2;
			this.SplitterMonitors.TabStop = false;
			// 
			// PanelContainer
			// 
			this.PanelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelContainer.Location = new System.Drawing.Point(244, 62);
			this.PanelContainer.Name = "PanelContainer";
			this.PanelContainer.Size = new System.Drawing.Size(716, 578);
			this.PanelContainer.TabIndex = 3;
			// 
			// MenuItemViewToolbar
			// 
			this.MenuItemViewToolbar.Checked = true;
			// 
			// FormAppearanceSaver
			// 
			this.FormAppearanceSaver.SetRegistryPath(this, @"Software\MonitorManager\MainWindow");
			// 
			// FormMonitorManager
			// 
			this.ClientSize = new System.Drawing.Size(960, 640);
			this.Controls.Add(this.PanelContainer);
			this.Controls.Add(this.SplitterMonitors);
			this.Controls.Add(this.PanelMonitors);
			this.Controls.Add(this.PanelToolbar);
			this.Menu = this.MainMenu;
			this.MinimumSize = new System.Drawing.Size(640, 480);
			this.Name = "FormMonitorManager";
			this.Text = "Monitor Manager";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormMonitorManager_Closing);
			this.Load += new System.EventHandler(this.FormMonitorManager_Load);
			this.PanelToolbar.ResumeLayout(false);
			this.PanelMonitors.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
