/*
 * Exercises the monitor database, where manufacturers hold models, models hold a mode array and
 * each mode holds video parameters. SampleDatabase builds the shared starting data for most tests.
 * The tests cover a save and read back through the settings file, the sort order of modes,
 * renaming, deep copy, deletion and the defaults of a new model.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using Matrox.PowerDesk.MonitorsDB;
using Matrox.PowerDesk.Settings;
using Xunit;

namespace Tests
{
	public class MonitorsDBTests
	{
		/// <summary>
		/// Builds manufacturer "Acme" with model "View 17" and three modes created out of order.
		/// The other tests expect the mode at index 0 to be 800x600 and to carry the one set of
		/// video parameters added here.
		/// </summary>
		private static Manufacturers SampleDatabase()
		{
			Manufacturers db = new Manufacturers();
			db.AddManufacturer("Acme");
			IModels models = db.GetModels("Acme");
			models.AddModel("View 17");
			IModeArray modes = models.GetModelInfo("View 17").ModesArray;
			foreach (Size size in new Size[] { new Size(1280, 1024), new Size(800, 600), new Size(1280, 960) })
				modes.CreateNewMode().Size = size;
			IVideoParameters parameters = modes.GetMode(0).VideoParameters.CreateNewVideoParameters();
			parameters.PixelClock = 40000;
			// Two decimals are stored here, but they read back as 60.3 after a save, as the
			// round-trip test asserts.
			parameters.VerticalRefreshRate = 60.32m;
			return db;
		}

		[Fact]
		public void SavedDatabaseReadsBackThroughTheSettingsFile()
		{
			string file = Path.Combine(Path.GetTempPath(), "monitors-db-test.mmd");
			// Removes any file left by an earlier run; File.Delete does not throw when the file is
			// absent.
			File.Delete(file);
			// An unrelated setting is written first through a separate editor, so the read below
			// can check that Save keeps the keys it does not own.
			new FileSettingsEditor(file).SetSetting("Other", 7);
			SampleDatabase().Save(new FileSettingsEditor(file));

			FileSettingsReader reader = new FileSettingsReader(file);
			Manufacturers read = Manufacturers.FromReader(reader);
			IMode mode = read.GetModels("Acme").GetModelInfo("View 17").ModesArray.GetMode(0);
			Assert.Equal(new Size(800, 600), mode.Size);
			Assert.Equal(40000, mode.VideoParameters.GetVideoParameters(0).PixelClock);
			Assert.Equal(60.3m, mode.VideoParameters.GetVideoParameters(0).VerticalRefreshRate);
			Assert.Equal(7, reader.GetSetting("Other"));
			// An unknown key reads as null rather than throwing.
			Assert.Null(reader.GetSetting("Missing"));
		}

		[Fact]
		public void UnreadableFileThrows()
		{
			string file = Path.Combine(Path.GetTempPath(), "not-a-database.mmd");
			File.WriteAllText(file, "not a settings file");
			// Both a file that is not a settings file and a file that does not exist make the
			// reader's constructor throw.
			Assert.ThrowsAny<System.Exception>(() => new FileSettingsReader(file));
			Assert.ThrowsAny<System.Exception>(() => new FileSettingsReader(file + ".missing"));
		}

		[Fact]
		public void ModesComeSortedByWidthThenHeight()
		{
			IMode[] modes = SampleDatabase().GetModels("Acme").GetModelInfo("View 17").ModesArray.Modes;
			Assert.Equal(new Size[] { new Size(800, 600), new Size(1280, 960), new Size(1280, 1024) },
				System.Array.ConvertAll(modes, mode => mode.Size));
		}

		[Fact]
		public void RenameRefusesTakenNamesAndKeepsModels()
		{
			Manufacturers db = SampleDatabase();
			db.AddManufacturer("Other");
			// Renaming onto a name already in use returns false and leaves "Acme" in place; the
			// next rename succeeds and removes the old name.
			Assert.False(db.RenameManufacturer("Acme", "Other"));
			Assert.True(db.RenameManufacturer("Acme", "Renamed"));
			Assert.False(db.Contains("Acme"));
			IModels models = db.GetModels("Renamed");
			models.AddModel("Second");
			Assert.False(models.RenameModel("View 17", "Second"));
			Assert.True(models.RenameModel("View 17", "View 19"));
			// All three modes follow the model through its rename.
			Assert.Equal(3, models.GetModelInfo("View 19").ModesArray.Modes.Length);
		}

		[Fact]
		public void CopyIsDeepAndRefusesAnExistingName()
		{
			Manufacturers source = SampleDatabase();
			Manufacturers target = new Manufacturers();
			Assert.True(target.Copy("Acme", source.GetModels("Acme")));
			// A second copy under a name that already exists is refused.
			Assert.False(target.Copy("Acme", source.GetModels("Acme")));

			// Clearing the source after the copy leaves the target's three modes and pixel clock
			// intact, which shows the copy shares no mode arrays.
			source.GetModels("Acme").GetModelInfo("View 17").ModesArray.Clear();
			IModeArray copied = target.GetModels("Acme").GetModelInfo("View 17").ModesArray;
			Assert.Equal(3, copied.Modes.Length);
			Assert.Equal(40000, copied.GetMode(0).VideoParameters.GetVideoParameters(0).PixelClock);
		}

		[Fact]
		public void DeleteRemovesManufacturersModelsAndModes()
		{
			Manufacturers db = SampleDatabase();
			IModels models = db.GetModels("Acme");
			IModeArray modes = models.GetModelInfo("View 17").ModesArray;
			// 640x480 sorts ahead of 800x600, so deleting index 0 is expected to remove it and
			// bring 800x600 back to the front.
			modes.CreateNewMode().Size = new Size(640, 480);
			modes.Delete(0);
			Assert.Equal(new Size(800, 600), modes.GetMode(0).Size);
			models.DeleteModel("View 17");
			Assert.Null(models.GetModelInfo("View 17"));
			db.DeleteManufacturer("Acme");
			Assert.Null(db.GetModels("Acme"));
			Assert.Empty(db.GetManufacturersName());
		}

		[Fact]
		public void UnsetModelInfoGivesDefaults()
		{
			Manufacturers db = new Manufacturers();
			db.AddManufacturer("Acme");
			db.GetModels("Acme").AddModel("M");
			IModelInfo info = db.GetModels("Acme").GetModelInfo("M");
			Assert.Equal(MonitorType.Automatic, info.MonitorType);
			Assert.Equal(DigitalFormat.Automatic, info.DigitalFormat);
			Assert.False(info.HideUnspecifiedModes);
			// The default native aspect ratio is 4:3, held as a Point.
			Assert.Equal(new Point(4, 3), info.NativeAspectRatio);
			Assert.Empty(info.ModesArray.Modes);
			// A newly created mode supports every pixel depth by default.
			Assert.Equal(PixelDepth.All, info.ModesArray.CreateNewMode().PixelDepthSupported);
		}
	}
}
