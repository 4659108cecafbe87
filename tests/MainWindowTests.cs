using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Matrox.Controls;
using Matrox.PowerDesk.MonitorsDB;
using Matrox.PowerDesk.Settings;
using Microsoft.Win32;
using MonitorManager;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The main window's jobs, through FormMonitorManager created as MainContainer creates it and
	/// its menu items as a user reaches them; each test answers its own dialogs.
	/// </summary>
	public class MainWindowTests : IDisposable
	{
		/// <summary>
		/// Registry key holding the values written for display 1. Tests read it through
		/// AdapterValue, and some preset values in it before Start.
		/// </summary>
		private const string AdapterKey = @"Software\AdapterStandIn\DISPLAY1";
		/// <summary>
		/// Each test's database files go here. The constructor deletes and recreates the folder, so
		/// no file survives from an earlier test.
		/// </summary>
		private readonly string mFolder = Path.Combine(Path.GetTempPath(), "MonitorManagerTests");
		private FormMonitorManager mForm;
		/// <summary>
		/// Texts of the message boxes answered through Answer, in the order they appeared. Tests
		/// index into it, so that order matters.
		/// </summary>
		private readonly ArrayList mMessages = new ArrayList();

		public MainWindowTests()
		{
			// Both registry trees are removed, so settings, confirmation switches and adapter
			// values start from nothing. Passing false means a missing key is not an error.
			Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\MonitorManager", false);
			Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\AdapterStandIn", false);
			// With the disclaimer switched off, startup brings up no dialog that each test would
			// have to answer. The disclaimer tests set this value themselves.
			Setting("ShowDisclaimer", false);
			if (Directory.Exists(mFolder))
				Directory.Delete(mFolder, true);
			Directory.CreateDirectory(mFolder);
		}

		public void Dispose()
		{
			if (mForm != null && !mForm.IsDisposed)
			{
				// The private dirty flag is cleared before disposing, so the form goes with
				// nothing marked unsaved. A dirty database is what makes the form ask before
				// discarding, as UnsavedChangesQuestionCancelsDiscardsOrSaves shows.
				typeof(FormMonitorManager).GetField("mDirtyDatabase", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(mForm, false);
				mForm.Dispose();
			}
			// Only the adapter key is removed here; the settings key is removed by the next test's
			// constructor.
			Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\AdapterStandIn", false);
		}

		#region Helpers

		private static void Setting(string name, object value)
		{
			// RegistrySettingsEditor stores each value as its type name followed by its text. A
			// bool written here therefore reads back as a bool, which lets tests compare it with
			// Assert.Equal(false, ...).
			new RegistrySettingsEditor(Microsoft.Win32.Registry.CurrentUser, MonitorManager.Registry.SubKey.Settings).SetSetting(name, value);
		}

		private static object Setting(string name)
		{
			return new RegistrySettingsEditor(Microsoft.Win32.Registry.CurrentUser, MonitorManager.Registry.SubKey.Settings).GetSetting(name);
		}

		private static object Confirmation(string name)
		{
			// Confirmation switches live under their own subkey. A switch turned off through its
			// menu item reads back as false.
			return new RegistrySettingsEditor(Microsoft.Win32.Registry.CurrentUser, MonitorManager.Registry.SubKey.Confirmations).GetSetting(name);
		}

		/// <summary>
		/// Each argument has the form Manufacturer/Model and must contain a slash. Each one gives
		/// that model a single 1024 x 768 mode with the VESA 60 Hz timings and vertical polarity
		/// on. The database is then saved through FileSettingsEditor as a binary-formatted
		/// Hashtable.
		/// </summary>
		private string SampleDatabase(string name, params string[] manufacturerModels)
		{
			Manufacturers db = new Manufacturers();
			foreach (string manufacturerModel in manufacturerModels)
			{
				string[] parts = manufacturerModel.Split('/');
				db.AddManufacturer(parts[0]);
				db.GetModels(parts[0]).AddModel(parts[1]);
				IMode mode = db.GetModels(parts[0]).GetModelInfo(parts[1]).ModesArray.CreateNewMode();
				mode.Size = new Size(1024, 768);
				IVideoParameters parameters = mode.VideoParameters.CreateNewVideoParameters();
				parameters.PixelClock = 65000;
				parameters.VerticalRefreshRate = 60;
				parameters.HorizontalRefreshRate = 48.4m;
				parameters.HorizontalFrontPorch = 24;
				parameters.HorizontalSync = 136;
				parameters.HorizontalBackPorch = 160;
				parameters.VerticalFrontPorch = 3;
				parameters.VerticalSync = 6;
				parameters.VerticalBackPorch = 29;
				parameters.VerticalPolarity = true;
			}
			string file = Path.Combine(mFolder, name);
			db.Save(new FileSettingsEditor(file));
			return file;
		}

		private static Manufacturers Read(string file)
		{
			// FileSettingsReader throws when the file is missing or holds no Hashtable, so reading
			// a file that is not a database fails the test.
			return Manufacturers.FromReader(new FileSettingsReader(file));
		}

		private FormMonitorManager Start(string databaseName)
		{
			// The form is kept in mForm so that Dispose can close it even when an assertion fails.
			mForm = new FormMonitorManager(databaseName);
			mForm.Show();
			// Processes pending window messages so that the form has finished showing before the
			// test inspects it.
			Application.DoEvents();
			return mForm;
		}

		private TreeView Tree
		{
			get { return Ui.Field<TreeView>(mForm, "TreeViewMonitors"); }
		}

		/// <summary>The tree node at this path of texts below the root.</summary>
		private TreeNode Node(params string[] path)
		{
			// Starts at the single root node. A missing text gives null at the last step, but a
			// missing earlier step makes the next lookup throw instead of returning null.
			TreeNode node = Tree.Nodes[0];
			foreach (string text in path)
				node = Find(node.Nodes, text);
			return node;
		}

		private static TreeNode Find(TreeNodeCollection nodes, string text)
		{
			// Exact, case-sensitive match on the text; among equal texts, the first one wins.
			foreach (TreeNode node in nodes)
				if (node.Text == text)
					return node;
			return null;
		}

		private void Select(TreeNode node)
		{
			// Setting SelectedNode raises the tree's selection events as a click would, and
			// DoEvents lets the form handle the new selection.
			Tree.SelectedNode = node;
			Application.DoEvents();
		}

		/// <summary>Clicks a menu item once the actions are refreshed, as an idle moment does.</summary>
		private void Menu(string name)
		{
			RefreshActions();
			// PerformClick runs the item's handler, including any modal dialog it opens, so every
			// answer must be set up before this call.
			Ui.Field<MenuItem>(mForm, name).PerformClick();
			Application.DoEvents();
		}

		private void RefreshActions()
		{
			// Menu and Available read Enabled and Visible only after this call, so those values
			// match the current selection and not the one before.
			Ui.Field<ActionList.Actions.ActionList>(mForm, "ActionListActions").ForceUpdate();
		}

		private bool Available(string name)
		{
			RefreshActions();
			MenuItem item = Ui.Field<MenuItem>(mForm, name);
			return item.Enabled && item.Visible;
		}

		/// <summary>
		/// Answers the next message boxes, one after the other, with the buttons of these texts,
		/// noting their messages.
		/// </summary>
		private void Answer(params string[] buttonTexts)
		{
			// An empty list ends the chain, so no answer is left waiting for a message box that
			// never comes.
			if (buttonTexts.Length == 0)
				return;
			// The message is noted first, and the remaining texts are set up before any click. A
			// click can itself bring up the next message box, which must then find its answer
			// already waiting.
			Ui.WhenShown("FormMessageBoxEx", form =>
			{
				mMessages.Add(Ui.Field<Label>(form, "LabelMessage").Text);
				string[] rest = new string[buttonTexts.Length - 1];
				Array.Copy(buttonTexts, 1, rest, 0, rest.Length);
				Answer(rest);
				// Only visible buttons are considered, and every visible button with the wanted
				// text is clicked.
				foreach (Button button in Ui.Field<Button[]>(form, "mButtonArray"))
					if (button.Visible && button.Text == buttonTexts[0])
						Ui.Click(button);
			});
		}

		/// <summary>Answers the next file dialog with this file name.</summary>
		private static void AnswerFile(string fileName)
		{
			// Reaches the file dialog through its private fields, types the name into the file
			// name box and presses the Open or Save button, as a user typing a path would.
			Ui.WhenShown("DialogForm", form =>
			{
				FileDialog dialog = Ui.Field<FileDialog>(form, "owner");
				Ui.Field<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
				Ui.Field<Button>(dialog, "openSaveButton").PerformClick();
			});
		}

		private static string String(string name)
		{
			// Messages are compared with the program's own localized strings, so the tests do not
			// depend on wording or display language.
			return StaticManagers.StringManager.GetString(name);
		}

		private byte[] AdapterValue(string name)
		{
			// Gives null when the adapter key does not exist, and also when the value is missing
			// inside it, since the cast of null is null.
			using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(AdapterKey))
				return key == null ? null : (byte[])key.GetValue(name);
		}

		#endregion

		#region Start

		[Fact]
		public void StartOpensTheDatabaseGivenAndListsTheStandInAdapter()
		{
			// Two manufacturers with one model each; the tree lists them in order below the
			// localized root.
			Start(SampleDatabase("start.mmd", "Acme/View 17", "Zeta/Z1"));
			Assert.Equal(String("TreeView.RootName"), Tree.Nodes[0].Text);
			Assert.Equal(new string[] { "Acme", "Zeta" }, Array.ConvertAll(new ArrayList(Tree.Nodes[0].Nodes).ToArray(), node => ((TreeNode)node).Text));
			Assert.NotNull(Node("Acme", "View 17", "1024 x 768"));
			Hashtable adapters = Ui.Field<Hashtable>(mForm, "mCompatibleAdapter");
			Assert.True(adapters.ContainsKey(@"\\.\DISPLAY1"));
			Assert.True(mForm.Visible);
		}

		[Fact]
		public void StartWithAFileThatIsNotADatabaseGivesTheInvalidFileMessage()
		{
			string file = Path.Combine(mFolder, "foreign.mmd");
			// Plain text is not a binary-formatted Hashtable, so FileSettingsStore cannot load it.
			File.WriteAllText(file, "not a monitor database");
			// The invalid-file message comes up while the form starts, so its answer is set up
			// before Start.
			Answer("OK");
			Start(file);
			Assert.Equal(String("InvalidFile.Message"), mMessages[0]);
			Assert.Empty(Tree.Nodes[0].Nodes);
			// After the failed load, the form holds an empty database with no file name.
			Assert.Equal(string.Empty, Ui.Field<string>(mForm, "mDatabaseName"));
		}

		[Fact]
		public void StartWithoutArgumentOpensTheInitialDatabaseOfTheConfiguration()
		{
			// The configuration file sits next to the running executable; this test edits that
			// shipped copy.
			string configuration = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Files.ConfigurationFile);
			string shipped = File.ReadAllText(configuration);
			string database = SampleDatabase("initial.mmd", "Acme/View 17");
			// Inserts an InitialDatabase element as the first child of Settings and keeps the rest
			// of the file as it was.
			File.WriteAllText(configuration, shipped.Replace("<Settings>", "<Settings>\n\t\t<InitialDatabase>" + database + "</InitialDatabase>"));
			try
			{
				Start(string.Empty);
			}
			finally
			{
				// The shipped text is put back even when Start throws, because
				// InitialSettingsTests expects no initial database.
				File.WriteAllText(configuration, shipped);
			}
			Assert.NotNull(Node("Acme", "View 17", "1024 x 768"));
		}

		[Fact]
		public void DisclaimerShowsOnStartupUntilCleared()
		{
			Setting("ShowDisclaimer", true);
			bool shown = false;
			Ui.WhenShown("FormDisclaimer", form =>
			{
				shown = true;
				((FormDisclaimer)form).ShowOnStartup = false;
				// ShowOnStartup was unticked before OK, and the test expects that choice to be
				// saved as false.
				Ui.Click(Ui.Field<ImageLink>(form, "ImageLinkOk"));
			});
			Start(string.Empty);
			Assert.True(shown);
			Assert.Equal(false, Setting("ShowDisclaimer"));
		}

		[Fact]
		public void BoardFlaggedPackageOneIsLeftOutAndTheProgramCloses()
		{
			// The PackageID is written as a DWORD before Start, so the form's adapter check at
			// startup already sees it.
			using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(AdapterKey))
				key.SetValue("PackageID", 1, RegistryValueKind.DWord);
			Answer("OK");
			Start(string.Empty);
			// One more pass lets the program finish closing once the message has been answered.
			Application.DoEvents();
			Assert.Empty(Ui.Field<Hashtable>(mForm, "mCompatibleAdapter"));
			Assert.Equal(String("BoardRequired.Message"), mMessages[0]);
			// Either outcome passes: by the time of the check, the form may be disposed or only
			// hidden.
			Assert.True(mForm.IsDisposed || !mForm.Visible);
		}

		[Fact]
		public void TheMainWindowComesBackWhereItWasClosed()
		{
			Start(string.Empty);
			// Closing saves these bounds, and the second Start builds a new form that should come
			// back at the same place and size.
			mForm.DesktopBounds = new Rectangle(41, 80, 900, 700);
			Application.DoEvents();
			mForm.Close();
			Start(string.Empty);
			Assert.Equal(new Rectangle(41, 80, 900, 700), mForm.DesktopBounds);
		}

		#endregion

		#region File

		[Fact]
		public void SaveAsNewAndOpenGoThroughTheFile()
		{
			string file = Path.Combine(mFolder, "saved.mmd");
			Start(string.Empty);
			Menu("MenuItemAddManufacturer");
			// EndEdit(true) ends the label edit on the new node without taking new text, so the
			// node keeps its default name.
			Node("Manufacturer (1)").EndEdit(true);
			// The Save As dialog comes up during the menu click, so its answer is set up first.
			AnswerFile(file);
			Menu("MenuItemSaveAs");
			Assert.True(Read(file).Contains("Manufacturer (1)"));

			// No answer is set up here, so New must ask nothing: the database was just saved.
			Menu("MenuItemNew");
			Assert.Empty(Tree.Nodes[0].Nodes);
			AnswerFile(file);
			Menu("MenuItemOpen");
			Assert.NotNull(Node("Manufacturer (1)"));
		}

		[Fact]
		public void UnsavedChangesQuestionCancelsDiscardsOrSaves()
		{
			string file = SampleDatabase("dirty.mmd", "Acme/View 17");
			Start(file);
			// Calling the tree's protected OnAfterLabelEdit with a new label acts as a rename
			// finished by the user, and it marks the database unsaved.
			Ui.Call(Tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(Node("Acme"), "Renamed"));

			// Cancel keeps the database together with its rename.
			Answer("Cancel");
			Menu("MenuItemNew");
			Assert.NotNull(Node("Renamed"));

			// Yes saves to the open file before clearing the tree, which the Read below confirms.
			Answer("Yes");
			Menu("MenuItemNew");
			Assert.Empty(Tree.Nodes[0].Nodes);
			Assert.True(Read(file).Contains("Renamed"));

			Menu("MenuItemAddManufacturer");
			// No discards the new manufacturer. All three questions carry the same
			// unsaved-database message.
			Answer("No");
			Menu("MenuItemNew");
			Assert.Empty(Tree.Nodes[0].Nodes);
			Assert.Equal(new object[] { String("UnsavedDatabase.Message"), String("UnsavedDatabase.Message"), String("UnsavedDatabase.Message") }, mMessages.ToArray());
		}

		[Fact]
		public void OpeningAForeignFileGivesTheInvalidFileMessageAndSaveKeepsTheOpenDatabasesFile()
		{
			string file = Path.Combine(mFolder, "foreign.mmd");
			File.WriteAllText(file, "not a monitor database");
			string own = SampleDatabase("own.mmd", "Acme/View 17");
			Start(own);
			Menu("MenuItemAddManufacturer");
			AnswerFile(file);
			// No answers the unsaved-changes question and OK answers the invalid-file message,
			// which is therefore the second text noted.
			Answer("No", "OK");
			Menu("MenuItemOpen");
			Assert.Equal(String("InvalidFile.Message"), mMessages[1]);
			// The failed open leaves the current database and its file name in place, added
			// manufacturer included. Save therefore writes own.mmd and leaves the foreign file's
			// text as it was.
			Menu("MenuItemSave");
			Assert.Equal("not a monitor database", File.ReadAllText(file));
			Assert.True(Read(own).Contains("Manufacturer (1)"));
		}

		#endregion

		#region Import

		[Theory]
		[InlineData("ImageLinkReplace", new string[] { "Imported" })]
		[InlineData("ImageLinkCombine", new string[] { "Imported", "Own" })]
		[InlineData("ImageLinkSkip", new string[] { "Own" })]
		public void ImportAsksOnAConflictAndAddsTheRest(string choice, string[] acmeModels)
		{
			string other = SampleDatabase("import.mmd", "Acme/Imported", "Zeta/Z1");
			Manufacturers source = Read(other);
			// The imported models are marked Digital while the open database's model keeps
			// Automatic, so the final check can tell imported models from kept ones.
			source.GetModels("Acme").GetModelInfo("Imported").MonitorType = MonitorType.Digital;
			source.GetModels("Zeta").GetModelInfo("Z1").MonitorType = MonitorType.Digital;
			source.Save(new FileSettingsEditor(other));
			Start(SampleDatabase("own.mmd", "Acme/Own"));
			string asked = null;
			AnswerFile(other);
			// Acme is in both databases and is the conflict asked about. Zeta exists only in the
			// import and is added without a question.
			Ui.WhenShown("FormImportConflict", form =>
			{
				asked = Ui.Field<Label>(form, "LabelItem").Text;
				Ui.Click(Ui.Field<ImageLink>(form, choice));
			});
			Menu("MenuItemImport");
			Assert.Equal("Acme", asked);
			Assert.NotNull(Node("Zeta", "Z1"));
			string[] models = Array.ConvertAll(new ArrayList(Node("Acme").Nodes).ToArray(), node => ((TreeNode)node).Text);
			// Replace keeps only the imported model, Combine keeps both and Skip keeps only the
			// open database's own; the tree lists them sorted by text.
			Assert.Equal(acmeModels, models);
			IManufacturers merged = Ui.Field<IManufacturers>(mForm, "mMonitorDB");
			Assert.Equal(MonitorType.Digital, merged.GetModels("Zeta").GetModelInfo("Z1").MonitorType);
			// Every model must keep the monitor type of the database it came from.
			foreach (string model in models)
				Assert.Equal(model == "Own" ? MonitorType.Automatic : MonitorType.Digital, merged.GetModels("Acme").GetModelInfo(model).MonitorType);
		}

		[Fact]
		public void ImportAppliesOneAnswerToAllConflictsOrAborts()
		{
			string other = SampleDatabase("import-all.mmd", "Acme/Imported", "Zeta/Imported");
			Start(SampleDatabase("own-all.mmd", "Acme/Own", "Zeta/Own"));
			int asked = 0;
			AnswerFile(other);
			Ui.WhenShown("FormImportConflict", form =>
			{
				asked++;
				// With apply to all ticked, the Skip chosen for Acme also covers Zeta, so the
				// dialog is shown only once.
				Ui.Field<CheckBox>(form, "CheckBoxApplyToAll").Checked = true;
				Ui.Click(Ui.Field<ImageLink>(form, "ImageLinkSkip"));
			});
			Menu("MenuItemImport");
			Assert.Equal(1, asked);
			Assert.NotNull(Node("Acme", "Own"));
			Assert.Null(Node("Zeta", "Imported"));

			AnswerFile(other);
			// Abort at the first conflict ends the whole import: neither manufacturer gains its
			// imported model.
			Ui.WhenShown("FormImportConflict", form => Ui.Click(Ui.Field<ImageLink>(form, "ImageLinkAbort")));
			Menu("MenuItemImport");
			Assert.Null(Node("Acme", "Imported"));
			Assert.Null(Node("Zeta", "Imported"));
		}

		#endregion

		#region Manufacturers, models and modes

		[Fact]
		public void ManufacturersAreAddedRenamedAndRemoved()
		{
			Start(string.Empty);
			Menu("MenuItemAddManufacturer");
			// The second add is made with the root selected, and its name takes the next free
			// number, (2).
			Select(Tree.Nodes[0]);
			Menu("MenuItemAddManufacturer");
			Assert.NotNull(Node("Manufacturer (1)"));
			Assert.NotNull(Node("Manufacturer (2)"));

			Answer("OK");
			// Renaming to a name that already exists is refused: the edit is cancelled and the
			// message names the taken name.
			NodeLabelEditEventArgs taken = new NodeLabelEditEventArgs(Node("Manufacturer (2)"), "Manufacturer (1)");
			Ui.Call(Tree, "OnAfterLabelEdit", taken);
			Assert.True(taken.CancelEdit);
			Assert.Equal(string.Format(String("ManufacturerAlreadyExist.Message"), "Manufacturer (1)"), mMessages[0]);

			Ui.Call(Tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(Node("Manufacturer (2)"), "Acme"));
			Assert.NotNull(Node("Acme"));

			Select(Node("Acme"));
			Answer("Yes");
			Menu("MenuItemRemoveManufacturer");
			Assert.Null(Node("Acme"));
			Assert.Equal(String("DeleteManufacturer.Message"), mMessages[1]);

			// Remove all is reached from the root and asks once.
			Select(Tree.Nodes[0]);
			Answer("Yes");
			Menu("MenuItemRemoveAllManufacturers");
			Assert.Empty(Tree.Nodes[0].Nodes);
		}

		[Fact]
		public void ModelsStartWithTheInitialModesAndAreRenamedAndRemoved()
		{
			Start(SampleDatabase("models.mmd", "Acme/View 17"));
			Select(Node("Acme"));
			Menu("MenuItemAddModel");
			TreeNode model = Node("Acme", "Model (1)");
			// A new model gets one mode for each size in the configuration's initial mode list,
			// with the smallest first.
			Assert.Equal(new XMLInitialSettings().ModeArray.Modes.Length, model.Nodes.Count);
			Assert.Equal("640 x 480", model.Nodes[0].Text);

			Ui.Call(Tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(model, "View 19"));
			Select(Node("Acme", "View 19"));
			Answer("Yes");
			Menu("MenuItemRemoveModel");
			Assert.Null(Node("Acme", "View 19"));

			Select(Node("Acme"));
			Answer("Yes");
			Menu("MenuItemRemoveAllModels");
			Assert.Empty(Node("Acme").Nodes);
		}

		[Fact]
		public void ModesAreAddedOnceAndRemoved()
		{
			Start(SampleDatabase("modes.mmd", "Acme/View 17"));
			Select(Node("Acme", "View 17"));
			AddMode(1280, 1024);
			Assert.NotNull(Node("Acme", "View 17", "1280 x 1024"));

			Select(Node("Acme", "View 17"));
			Answer("OK");
			// OK with a size the model already has brings up the already-exists message, answered
			// by the OK set up above. The dialog stays open, so Cancel closes it without adding
			// anything.
			Ui.WhenShown("FormAddMode", form =>
			{
				Ui.Field<NumericUpDown>(form, "NumericUpDownWidth").Value = 1024;
				Ui.Field<NumericUpDown>(form, "NumericUpDownHeight").Value = 768;
				Ui.Click(Ui.Field<ImageLink>(form, "ImageLinkOk"));
				Ui.Click(Ui.Field<ImageLink>(form, "ImageLinkCancel"));
			});
			Menu("MenuItemAddMode");
			Assert.Equal(String("ModeAlreadyExist.Message"), mMessages[0]);
			Assert.Equal(2, Node("Acme", "View 17").Nodes.Count);

			// Turning off the remove-mode confirmation is stored as false, so the removal below
			// asks nothing and no answer is set up for it.
			Menu("MenuItemConfirmRemoveMode");
			Assert.Equal(false, Confirmation("RemoveMode"));
			Select(Node("Acme", "View 17", "1024 x 768"));
			Menu("MenuItemRemoveMode");
			Assert.Null(Node("Acme", "View 17", "1024 x 768"));
			// Only the added 1280 x 1024 mode is left, and it is now the first mode in the saved
			// model.
			Assert.Equal(new Size(1280, 1024), Read(SaveTo("modes-saved.mmd")).GetModels("Acme").GetModelInfo("View 17").ModesArray.GetMode(0).Size);

			Select(Node("Acme", "View 17"));
			Answer("Yes");
			Menu("MenuItemRemoveAllMode");
			Assert.Empty(Node("Acme", "View 17").Nodes);
		}

		[Theory]
		[InlineData("MenuItemRemoveManufacturer", "mPanelManufacturersCategory", new[] { "Zulu" })]
		[InlineData("MenuItemRemoveModel", "mPanelManufacturer", new[] { "Zulu", "Z1" })]
		[InlineData("MenuItemRemoveMode", "mPanelModel", new[] { "Zulu", "Z1", "1024 x 768" })]
		public void RemovingTheTreesLastNodeSelectsItsParent(string menuItem, string panel, string[] path)
		{
			Start(SampleDatabase("last.mmd", "Acme/A1", "Zulu/Z1"));
			// Zulu sorts after Acme, so at each level the chosen node is the last of its siblings.
			Select(Node(path));
			TreeNode parent = Node(path).Parent;
			Answer("Yes");
			Menu(menuItem);
			Assert.Same(parent, Tree.SelectedNode);
			// The panel shown must be the one for the parent's level: the manufacturers category
			// for the root, then manufacturer, then model.
			RefreshActions();
			Assert.Same(Ui.Field<object>(mForm, panel), Ui.Field<object>(mForm, "mCurrentPanel"));
		}

		[Fact]
		public void ARenamedManufacturerStaysSelectedWhereItSorts()
		{
			Start(SampleDatabase("rename.mmd", "Acme/A1", "Zulu/Z1"));
			Menu("MenuItemAddManufacturer");
			Ui.Call(Tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(Node("Manufacturer (1)"), "Beta"));
			Assert.Same(Node("Beta"), Tree.SelectedNode);
			// Beta sorts between Acme and Zulu, at index 1, and the renamed node stays selected
			// there.
			Assert.Equal(1, Node("Beta").Index);
			RefreshActions();
			Assert.Same(Ui.Field<object>(mForm, "mPanelManufacturer"), Ui.Field<object>(mForm, "mCurrentPanel"));
		}

		[Fact]
		public void AnAddedModeStaysSelectedWhereItSorts()
		{
			Start(SampleDatabase("first.mmd", "Acme/A1", "Zulu/Z1"));
			Select(Node("Zulu", "Z1"));
			AddMode(800, 600);
			// The new mode is selected where it sorts, before 1024 x 768, and the mode panel
			// already shows its width.
			Assert.Same(Node("Zulu", "Z1", "800 x 600"), Tree.SelectedNode);
			Assert.Equal(800, Ui.Field<NumericUpDown>(Ui.Field<object>(mForm, "mPanelMode"), "NumericUpDownWidth").Value);
		}

		[Fact]
		public void RemovingAModeShowsTheModeThatIsSelectedNext()
		{
			string file = SampleDatabase("next.mmd", "Acme/View 17");
			Manufacturers db = Read(file);
			// The model now holds 1024 x 768, 640 x 480 and 800 x 600.
			foreach (Size size in new[] { new Size(640, 480), new Size(800, 600) })
				db.GetModels("Acme").GetModelInfo("View 17").ModesArray.CreateNewMode().Size = size;
			db.Save(new FileSettingsEditor(file));
			Start(file);
			Select(Node("Acme", "View 17", "640 x 480"));
			Answer("Yes");
			Menu("MenuItemRemoveMode");
			// With 640 x 480 gone, the next mode in the tree, 800 x 600, is selected and shown in
			// the panel.
			Assert.Equal("800 x 600", Tree.SelectedNode.Text);
			Control panel = (Control)Ui.Field<object>(mForm, "mPanelMode");
			Assert.Equal(800, Ui.Field<NumericUpDown>(panel, "NumericUpDownWidth").Value);

			// A mode that an applied size moved in the tree is the one removed.
			Select(Node("Acme", "View 17", "1024 x 768"));
			Ui.Field<NumericUpDown>(panel, "NumericUpDownWidth").Value = 720;
			Ui.Field<NumericUpDown>(panel, "NumericUpDownHeight").Value = 576;
			// Applying 720 x 576 moves the former 1024 x 768 mode ahead of 800 x 600 in the tree.
			Ui.Click(Ui.Field<ImageLink>(panel, "ImageLinkApply"));
			Answer("Yes");
			Menu("MenuItemRemoveMode");
			IMode[] left = Read(SaveTo("next-saved.mmd")).GetModels("Acme").GetModelInfo("View 17").ModesArray.Modes;
			// Only 800 x 600 remains, so the mode removed was the edited one, not the node that
			// now holds its old place.
			Assert.Equal(new[] { new Size(800, 600) }, Array.ConvertAll(left, mode => mode.Size));
		}

		/// <summary>Actions > Add mode on the selected model, answering the dialog with this size.</summary>
		private void AddMode(int width, int height)
		{
			Ui.WhenShown("FormAddMode", form =>
			{
				Ui.Field<NumericUpDown>(form, "NumericUpDownWidth").Value = width;
				Ui.Field<NumericUpDown>(form, "NumericUpDownHeight").Value = height;
				Ui.Click(Ui.Field<ImageLink>(form, "ImageLinkOk"));
			});
			Menu("MenuItemAddMode");
		}

		private string SaveTo(string name)
		{
			string file = Path.Combine(mFolder, name);
			// Save As to a new file lets the test read back what the form holds in memory without
			// writing over the database it started with.
			AnswerFile(file);
			Menu("MenuItemSaveAs");
			return file;
		}

		[Fact]
		public void ModelPanelChangesTheModel()
		{
			Start(SampleDatabase("panel.mmd", "Acme/View 17"));
			Select(Node("Acme", "View 17"));
			Control panel = (Control)Ui.Field<object>(mForm, "mPanelModel");
			Assert.True(panel.Visible);
			// Selecting the model alone leaves the database clean; the two panel edits below mark
			// it unsaved.
			Assert.False(Ui.Field<bool>(mForm, "mDirtyDatabase"));
			Ui.Field<CheckBox>(panel, "CheckBoxHideUnspecifiedModes").Checked = true;
			Ui.Field<ComboBox>(panel, "ComboBoxMonitorType").SelectedIndex = (int)MonitorType.Digital;
			Assert.True(Ui.Field<bool>(mForm, "mDirtyDatabase"));
			IModelInfo info = Read(SaveTo("panel-saved.mmd")).GetModels("Acme").GetModelInfo("View 17");
			Assert.True(info.HideUnspecifiedModes);
			Assert.Equal(MonitorType.Digital, info.MonitorType);
		}

		[Fact]
		public void ModePanelAppliesEditsAndAsksBeforeLeavingThem()
		{
			Start(SampleDatabase("mode.mmd", "Acme/View 17"));
			Select(Node("Acme", "View 17", "1024 x 768"));
			Control panel = (Control)Ui.Field<object>(mForm, "mPanelMode");
			Ui.Field<NumericUpDown>(panel, "NumericUpDownWidth").Value = 1152;
			Ui.Field<NumericUpDown>(panel, "NumericUpDownHeight").Value = 864;

			// Leaving a mode whose changes are not applied asks first, and Cancel keeps the mode
			// selected.
			Answer("Cancel");
			Select(Node("Acme"));
			Assert.Same(Node("Acme", "View 17", "1024 x 768"), Tree.SelectedNode);

			Ui.Click(Ui.Field<ImageLink>(panel, "ImageLinkApply"));
			// Apply renames the mode's node to the new size, and the saved mode has that size too.
			Assert.NotNull(Node("Acme", "View 17", "1152 x 864"));
			Assert.Equal(new Size(1152, 864), Read(SaveTo("mode-saved.mmd")).GetModels("Acme").GetModelInfo("View 17").ModesArray.GetMode(0).Size);

			// Yes to leaving with another mode's size is refused as Apply is, and the panel stays.
			Select(Node("Acme", "View 17"));
			// AddMode selects the new 800 x 600 mode, so the panel now edits that mode.
			AddMode(800, 600);
			Ui.Field<NumericUpDown>(panel, "NumericUpDownWidth").Value = 1152;
			Ui.Field<NumericUpDown>(panel, "NumericUpDownHeight").Value = 864;
			// Yes asks to apply 1152 x 864, a size the model already has, so the already-exists
			// message follows. It is the third text noted, after the two leave questions.
			Answer("Yes", "OK");
			Select(Node("Acme"));
			Assert.Equal(String("ModeAlreadyExist.Message"), mMessages[2]);
			Assert.Same(Node("Acme", "View 17", "800 x 600"), Tree.SelectedNode);
		}

		#endregion

		#region Clipboard

		[Fact]
		public void CopiedModelAndCutModePasteElsewhere()
		{
			Start(SampleDatabase("clip.mmd", "Acme/View 17", "Zeta/Z1"));
			Select(Node("Acme", "View 17"));
			// A copied model pastes onto a manufacturer together with its modes.
			Menu("MenuItemCopy");
			Select(Node("Zeta"));
			Assert.True(Available("MenuItemPaste"));
			Menu("MenuItemPaste");
			Assert.NotNull(Node("Zeta", "View 17", "1024 x 768"));

			Select(Node("Zeta", "Z1", "1024 x 768"));
			Answer("Yes");
			// Yes answers the removal question, and the cut mode leaves its model at once; the
			// paste below puts it back.
			Menu("MenuItemCut");
			Assert.Empty(Node("Zeta", "Z1").Nodes);
			Select(Node("Zeta", "Z1"));
			Menu("MenuItemPaste");
			Assert.NotNull(Node("Zeta", "Z1", "1024 x 768"));
			Select(Node("Acme"));
			// Paste is not offered on a manufacturer while the clipboard holds a mode.
			Assert.False(Available("MenuItemPaste"));
		}

		#endregion

		#region Adapter

		[Fact]
		public void ApplyWritesTheModelProfileToTheAdapterRegistry()
		{
			Start(SampleDatabase("apply.mmd", "Acme/View 17"));
			Select(Node("Acme", "View 17"));
			Ui.WhenShown("FormApplyModel", form =>
			{
				Ui.Field<CheckBox>(form, "CheckBoxMonitor1").Checked = true;
				Ui.Field<CheckBox>(form, "CheckBoxMonitor2").Checked = false;
				// Yes answers the apply question and No answers the restart question that follows.
				Answer("Yes", "No");
				Ui.Click(Ui.Field<ImageLink>(form, "ImageLinkOk"));
			});
			Menu("MenuItemApplyModel");
			Assert.Equal(new object[] { String("ApplyMonitor.Message"), String("Restart.Message") }, mMessages.ToArray());

			// Only the first output is switched on; the unticked second output gets no value at
			// all.
			Assert.Equal(new byte[] { 1, 0, 0, 0 }, AdapterValue("Monitor.Out0.UseMatroxMonitor"));
			byte[] profile = AdapterValue("Monitor.Out0.MTXMON.Custom.1024.768.32");
			// The 16-bit field at offset 4 and the 32-bit field at offset 8 hold the sample mode's
			// 60 Hz refresh and 65000 kHz clock.
			Assert.Equal(6, BitConverter.ToInt32(profile, 0));
			Assert.Equal(60, BitConverter.ToInt16(profile, 4));
			Assert.Equal(65000, BitConverter.ToInt32(profile, 8));
			Assert.Equal(8, BitConverter.ToInt32(profile, 24));
			Assert.Null(AdapterValue("Monitor.Out1.UseMatroxMonitor"));
			Assert.Equal(new byte[] { 0, 4, 0, 3 }, AdapterValue("Mga.SingleResolutions"));
		}

		[Fact]
		public void ResetZeroesTheProfilesAndTheRestartReachesTheStandIn()
		{
			Start(SampleDatabase("reset.mmd", "Acme/View 17"));
			using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(AdapterKey))
				key.SetValue("Monitor.Out0.UseMatroxMonitor", new byte[] { 1, 0, 0, 0 }, RegistryValueKind.Binary);
			StringWriter error = new StringWriter();
			TextWriter standardError = Console.Error;
			Console.SetError(error);
			try
			{
				Answer("Yes", "Yes");
				Menu("MenuItemResetMatroxMonitor");
			}
			finally
			{
				Console.SetError(standardError);
			}
			Assert.Equal(new object[] { String("ResetMonitor.Message"), String("Restart.Message") }, mMessages.ToArray());
			Assert.Equal(new byte[4], AdapterValue("Monitor.Out0.UseMatroxMonitor"));
			// A value that was never set is written as four zero bytes as well.
			Assert.Equal(new byte[4], AdapterValue("Monitor.MultiOut03.UseMatroxMonitor"));
			Assert.Contains("Restart", error.ToString());
		}

		[Fact]
		public void ExportToXmlIsSwitchedOffAndWritesTheModel()
		{
			Start(SampleDatabase("export.mmd", "Acme/View 17"));
			Select(Node("Acme", "View 17"));
			// Both items are switched off in the menu, so the writer is called directly on a model
			// read from the saved file.
			Assert.False(Available("MenuItemExportToXML"));
			Assert.False(Available("MenuItemModifySetup"));

			string file = Path.Combine(mFolder, "model.xml");
			IModelInfo info = Read(Path.Combine(mFolder, "export.mmd")).GetModels("Acme").GetModelInfo("View 17");
			info.ModesArray.CreateNewMode().Size = new Size(800, 600);
			info.ModesArray.GetMode(0).HideMode = true;
			// The added 800 x 600 mode has no video parameters, so it is written without a
			// PixelClock element.
			XMLWriters.ExportModelToXml(info, info.ModesArray.Modes, file);
			System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
			xml.Load(file);
			Assert.Equal("Automatic", xml.SelectSingleNode("/Model/MonitorType").InnerText);
			System.Xml.XmlNodeList modes = xml.SelectNodes("/Model/Modes/Mode");
			// Two modes are written, even though one of them is marked hidden.
			Assert.Equal(2, modes.Count);
			Assert.Equal("800", modes[0].SelectSingleNode("Width").InnerText);
			Assert.Null(modes[0].SelectSingleNode("PixelClock"));
			Assert.Equal("65000", modes[1].SelectSingleNode("PixelClock").InnerText);
			Assert.Equal("True", modes[1].SelectSingleNode("VPol").InnerText);
		}

		[Fact]
		public void ModifySetupWritesTheProfileIntoSetupIni()
		{
			string setup = Path.Combine(mFolder, "setup");
			Directory.CreateDirectory(setup);
			// driver.inf lists resolutions on continued lines that end in a backslash. Setup.ini
			// has a SETUP section and a REGISTRY section that already holds an entry.
			File.WriteAllText(Path.Combine(setup, "driver.inf"), "[Registry]\r\nHKR,,Mga.SingleResolutions,0x00000001,\\\r\n%R_640x480%,\\\r\n%R_1600x%,\\\r\n%R_1024x768%\r\n");
			File.WriteAllText(Path.Combine(setup, "Setup.ini"), "[SETUP]\r\nNAME=Driver\r\n[REGISTRY]\r\nOther = 1\r\n");
			Manufacturers db = Read(SampleDatabase("setup.mmd", "Acme/View 17"));
			IMode added = db.GetModels("Acme").GetModelInfo("View 17").ModesArray.CreateNewMode();
			added.Size = new Size(1280, 1024);
			// A mode that uses internal parameters is written with a zero-filled profile, as the
			// 1280.1024.32 check below expects.
			added.UseInternalParams = true;

			Ui.WhenShown("FormModifySetup", form =>
			{
				((FormModifySetup)form).SetupFolder = setup;
				// The setup folder is set on the dialog before OK, as a user picking it would;
				// only monitor 1 is ticked.
				Ui.Field<CheckBox>(form, "CheckBoxMonitor1").Checked = true;
				// Yes confirms the change, and OK dismisses the message that follows.
				Answer("Yes", "OK");
				Ui.Click(Ui.Field<ImageLink>(form, "ImageLinkOk"));
			});
			// ModifySetup is called directly with a database read from file rather than through
			// the menu.
			SetupMonitor.ModifySetup(db);

			string ini = File.ReadAllText(Path.Combine(setup, "Setup.ini"));
			// The original Setup.ini is kept as Setup.bak before it is rewritten.
			Assert.True(File.Exists(Path.Combine(setup, "Setup.bak")));
			Assert.Contains("NAME=Driver\r\nDISPLAYMODE=1024,768,32,96\r\n", ini);
			Assert.Contains("Other = 1\r\n", ini);
			Assert.Contains("Monitor.Out0.UseMatroxMonitor = 01\r\n", ini);
			Assert.Contains("Monitor.Out0.MTXMON.Custom.640.480.8 = 0\r\n", ini);
			Assert.Contains("Monitor.Out0.MTXMON.Custom.1280.1024.32 = 00,00,00,00,", ini);
			Assert.Contains("Monitor.Out0.MTXMON.Custom.1024.768.16 = 06,00,00,00,3c,00,30,00,e8,fd,00,00,", ini);
			Assert.Contains("Mga.SingleResolutions=80,02,e0,01,00,04,00,03,00,05,00,04\r\n", ini);
			// The folder used is remembered as a setting for next time.
			Assert.Equal(setup, Setting("LastSetupPath"));
		}

		#endregion

		#region Settings, tree and help

		[Fact]
		public void ToolbarAndConfirmationSwitchesAreSavedForTheNextStart()
		{
			Start(string.Empty);
			Assert.True(Ui.Field<MenuItem>(mForm, "MenuItemConfirmModifySetup").Checked);
			// The three toggles hide the shown toolbar and turn off two confirmations that start
			// on.
			Menu("MenuItemViewToolbar");
			Menu("MenuItemConfirmRemoveManufacturer");
			Menu("MenuItemConfirmModifySetup");
			Assert.False(Ui.Field<Panel>(mForm, "PanelToolbar").Visible);
			// Disposing ends this run, and the next Start builds a new form from the saved
			// switches.
			mForm.Dispose();

			Start(string.Empty);
			Assert.False(Ui.Field<Panel>(mForm, "PanelToolbar").Visible);
			Assert.False(Ui.Field<MenuItem>(mForm, "MenuItemConfirmRemoveManufacturer").Checked);
			// A switch that was not touched keeps its default, on.
			Assert.True(Ui.Field<MenuItem>(mForm, "MenuItemConfirmRemoveModel").Checked);
			Assert.False(Ui.Field<MenuItem>(mForm, "MenuItemConfirmModifySetup").Checked);
			Menu("MenuItemAddManufacturer");
			Select(Node("Manufacturer (1)"));
			Menu("MenuItemRemoveManufacturer");
			Assert.Empty(Tree.Nodes[0].Nodes);
			// With its confirmation off, removing a manufacturer asks nothing, so no message is
			// noted.
			Assert.Empty(mMessages);
		}

		[Fact]
		public void RightClickSelectsTheNodeAndTheContextMenuShowsItsActions()
		{
			Start(SampleDatabase("context.mmd", "Acme/View 17"));
			TreeNode model = Node("Acme", "View 17");
			// The model's node has bounds only once its parent is expanded and laid out, so Expand
			// and DoEvents come before reading them.
			Node("Acme").Expand();
			Application.DoEvents();
			Rectangle bounds = model.Bounds;
			// A right-button press two pixels inside the node's bounds, sent through the tree's
			// protected OnMouseDown.
			Ui.Call(Tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, bounds.X + 2, bounds.Y + 2, 0));
			Assert.Same(model, Tree.SelectedNode);
			ContextMenu menu = Ui.Field<ContextMenu>(mForm, "ContextMenuTreeView");
			// OnPopup is raised directly, as opening the menu would, so the items' visibility is
			// set for the selected model.
			Ui.Call(menu, "OnPopup", EventArgs.Empty);
			foreach (string shown in new string[] { "MenuItemContextAddMode", "MenuItemContextDeleteModel", "MenuItemContextSeparatorModelsModes", "MenuItemContextCopy" })
				Assert.True(Ui.Field<MenuItem>(mForm, shown).Visible, shown);
			foreach (string hidden in new string[] { "MenuItemContextAddManufacturers", "MenuItemContextRemoveMode", "MenuItemContextExportToXML", "MenuItemContextSeparatorManufacturersModels" })
				Assert.False(Ui.Field<MenuItem>(mForm, hidden).Visible, hidden);
		}

		[Fact]
		public void HelpShowsTheDisclaimerAndAbout()
		{
			Start(string.Empty);
			Ui.WhenShown("FormDisclaimer", form =>
			{
				// The constructor stored ShowDisclaimer as false, so the dialog starts with the
				// box unticked; ticking it is saved as true.
				Assert.False(((FormDisclaimer)form).ShowOnStartup);
				((FormDisclaimer)form).ShowOnStartup = true;
				Ui.Click(Ui.Field<ImageLink>(form, "ImageLinkOk"));
			});
			Menu("MenuItemDisclaimer");
			Assert.Equal(true, Setting("ShowDisclaimer"));

			string about = null;
			Ui.WhenShown("FormAbout", form =>
			{
				about = Ui.Field<Label>(form, "LabelVersion").Text;
				Ui.Click(Ui.Field<ImageLink>(form, "ImageLinkOk"));
			});
			Menu("MenuItemAbout");
			// The about text includes the version of the assembly that holds FormMonitorManager.
			Assert.Contains(typeof(FormMonitorManager).Assembly.GetName().Version.ToString(), about);
			// Nothing is asserted for help; the test only expects the click to return without
			// throwing or waiting on a dialog.
			Menu("MenuItemHelpTopic");
		}

		[Fact]
		public void UniqueNamesTakeTheFirstFreeNumber()
		{
			Start(string.Empty);
			// With numbers 1 and 2 taken the result is 3; the bare name takes no number.
			Assert.Equal("Model (3)", Ui.Call(mForm, "GetUniqueName", "Model", new string[] { "Model (1)", "Model (2)", "Model" }));
			// A gap is filled: with only (2) taken, (1) is still free.
			Assert.Equal("Model (1)", Ui.Call(mForm, "GetUniqueName", "Model", new string[] { "Model (2)" }));
		}

		#endregion
	}
}
