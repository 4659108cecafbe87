/*
 * Edits a driver setup folder so that its installation applies monitor profiles; ModifySetup shows
 * the dialog, checks the folder and then changes Setup.ini. It gathers the resolution list from
 * the INF files, adds the resolutions of each chosen monitor model and can back up Setup.ini
 * first. For each chosen output it then rewrites that output's Monitor lines in the [REGISTRY]
 * section, and finally writes the merged list as Mga.SingleResolutions. The lines use the same key
 * names and byte layout that RegistryMonitor writes to the registry, as hex byte lists or plain
 * numbers. Each INI step reads and rewrites the file, so their effects build up in call order.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Data;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Collections;
using System.Windows.Forms;
using Matrox.Controls;
using Matrox.PowerDesk.Escapes;
using Matrox.PowerDesk.MonitorsDB;
using Matrox.PowerDesk.Win32Wrapper;
using Matrox.PowerDesk.Settings;
using Microsoft.Win32;

namespace MonitorManager
{
	public abstract class SetupMonitor
	{
		#region Static Attributes
		/// <summary>
		/// The exact text that opens the continued resolution list in an INF file, CRLF and
		/// trailing backslash included. ValidSetup and GetModesFromInfs both search for it.
		/// </summary>
		private static string INFResolutionKey = "HKR,,Mga.SingleResolutions,0x00000001,\\\r\n";
		#endregion
		#region Static Properties
		#endregion

		#region Static Methods
		/// <summary>
		/// Loops the dialog: a rejected folder shows a message and reopens the dialog, while Cancel
		/// or a declined confirmation ends the method with nothing written.
		/// </summary>
		public static void ModifySetup(IManufacturers monitorDB)
		{
			IModelInfo modelInfo1 = null, modelInfo2 = null,modelInfo3 = null, modelInfoSurround = null;
			
			FormModifySetup form = new FormModifySetup(monitorDB);
			// retrieve settings
			RegistrySettingsEditor regSettings = new RegistrySettingsEditor(Microsoft.Win32.Registry.CurrentUser, Registry.SubKey.Settings);
			// Preloads the dialog with the last folder, which is stored only after a confirmed
			// run.
			form.SetupFolder = (string)regSettings.GetSetting("LastSetupPath");
			
			bool refreshForm = false;
			do 
			{
				refreshForm = false;
				if (form.ShowDialog() == DialogResult.OK)
				{
					string setupPath = form.SetupFolder;
					
					// Check if we have a Valid Setup path
					if (!ValidSetup(setupPath))
					{
						string message = StaticManagers.StringManager.GetString("InvalidSetupFolder.Message");
						string caption = StaticManagers.StringManager.GetString("InvalidSetupFolder.Caption");
						MessageBoxEx.Show(form, message, caption,MessageBoxExButtons.OK);
						refreshForm = true;
						// In a do-while, continue jumps to the while test, which sees refreshForm
						// true and shows the dialog again.
						continue;
					}
					// check if setup.ini is read only
					if (!SetupIniWritable(setupPath))
					{
						string message = StaticManagers.StringManager.GetString("SetupIniNotWritable.Message");
						string caption = StaticManagers.StringManager.GetString("SetupIniNotWritable.Caption");
						MessageBoxEx.Show(form, message, caption, MessageBoxExButtons.OK);
						refreshForm = true;
						continue;
					}
					// Ask for confirmation
					string confirmationMessage = StaticManagers.StringManager.GetString("ModifySetup.Message");
					string confirmationCaption = StaticManagers.StringManager.GetString("ModifySetup.Caption");
					RegistrySettingsEditor regConfirmation = new RegistrySettingsEditor(Microsoft.Win32.Registry.CurrentUser, Registry.SubKey.Confirmations);
					// The question is asked unless the stored ModifySetup confirmation setting is
					// false; in that case || stops before the message box.
					if ((!(bool)regConfirmation.GetSetting("ModifySetup", true)) || (MessageBoxEx.Show(form, confirmationMessage, confirmationCaption,MessageBoxExButtons.YesNo)==DialogResultEx.Yes))
					{
						regSettings.SetSetting("LastSetupPath",form.SetupFolder);
						// get modes of available resolutions
						ArrayList modes = SetupMonitor.GetModesFromInfs(setupPath);
						// Add modes of new monitor to the defined screen resolution
						if (form.UseProfileForMonitor1)
						{
							// Models are looked up by the names chosen in the dialog. Every chosen
							// model's resolutions join the INF list before anything is written, so
							// each output later gets keys for the full combined list, not only its
							// own model's sizes.
							IModels models1 = monitorDB.GetModels(form.Monitor1.Manufacturer);
							modelInfo1 = models1.GetModelInfo(form.Monitor1.Model);
							AddModesFromMonitor(ref modes,modelInfo1);
						}
						if (form.UseProfileForMonitor2)
						{
							IModels models2 = monitorDB.GetModels(form.Monitor2.Manufacturer);
							modelInfo2 = models2.GetModelInfo(form.Monitor2.Model);
							AddModesFromMonitor(ref modes,modelInfo2);
						}
						if (form.UseProfileForMonitor3)
						{
							IModels models3 = monitorDB.GetModels(form.Monitor3.Manufacturer);
							modelInfo3 = models3.GetModelInfo(form.Monitor3.Model);
							AddModesFromMonitor(ref modes,modelInfo3);
						}
						if (form.UseProfileForMonitorSurround)
						{
							IModels modelsSurround = monitorDB.GetModels(form.MonitorSurround.Manufacturer);
							modelInfoSurround = modelsSurround.GetModelInfo(form.MonitorSurround.Model);
							AddModesFromMonitor(ref modes,modelInfoSurround);
						}
						// Backup Setup files
						if (form.BackupFiles)
							SetupMonitor.BackupSetupFiles(setupPath);

						// Add monitor modes profile to setup.ini file
						if (form.UseProfileForMonitor1)
						{
							// The backup, when chosen, was taken just before this, so it holds the
							// file as it was. DISPLAYMODE is written only when Monitor1 uses a
							// profile.
							SetupMonitor.ApplyMonitorToINI(setupPath, "Out0",modelInfo1,modes);
							SetupMonitor.ApplyModeToINI(setupPath, form.DefaultMode);
						}
						// Add monitor modes profile to setup.ini file
						if (form.UseProfileForMonitor2)
						{
							SetupMonitor.ApplyMonitorToINI(setupPath,"Out1",modelInfo2,modes);
						}
						// Add monitor modes profile to setup.ini file
						if (form.UseProfileForMonitor3)
						{
							// Out2 and Out3 both take the third model, as in the registry path.
							SetupMonitor.ApplyMonitorToINI(setupPath,"Out2",modelInfo3,modes);
							SetupMonitor.ApplyMonitorToINI(setupPath,"Out3",modelInfo3,modes);
						}
						if (form.UseProfileForMonitorSurround)
						{
							SetupMonitor.ApplyMonitorToINI(setupPath,"MultiOut012",modelInfoSurround,modes);
							SetupMonitor.ApplyMonitorToINI(setupPath,"MultiOut013",modelInfoSurround,modes);
							SetupMonitor.ApplyMonitorToINI(setupPath,"MultiOut03",modelInfoSurround,modes);
						}
						// Add Modes definition to Setup.ini
						SetupMonitor.ApplyModeListToINI(setupPath,modes);

						// End of process
						confirmationMessage = StaticManagers.StringManager.GetString("ModifySetup.Done");
						confirmationCaption = StaticManagers.StringManager.GetString("ModifySetup.Caption");
						MessageBoxEx.Show(form, confirmationMessage, confirmationCaption,MessageBoxExButtons.OK);
					}
				}
			} 
			while(refreshForm);
		}
	
		/// <summary>
		/// A folder counts as a setup only if it exists and one of its .inf files contains
		/// INFResolutionKey; the first file that matches ends the scan.
		/// </summary>
		private static bool ValidSetup(string setupFolder)
		{
			// Valid path
			DirectoryInfo infPath = new DirectoryInfo(setupFolder);
			if (!infPath.Exists)
				return false;

			// Inf setup file exist?
			FileInfo[] infFiles = infPath.GetFiles("*.inf");
			bool found = false;
			// test all inf files
			foreach (FileInfo infFile in infFiles)
			{
				// ASCII is the fallback; a byte order mark at the start switches the reader to the
				// encoding it names.
				StreamReader sr = new StreamReader(infFile.FullName, Encoding.ASCII, true);
				string content = sr.ReadToEnd();
				sr.Close();
				// test inf file content
				if (content.IndexOf(INFResolutionKey) > 0)
				{
					found = true;
					break;
				}
			}
			if (!found)
				return false;

			return true;
		}
		
		/// <summary>
		/// Returns false when the folder, or an existing Setup.ini, has the ReadOnly attribute. A
		/// missing Setup.ini counts as writable, because the StreamWriter in ApplyMonitorToINI
		/// creates it.
		/// </summary>
		private static bool SetupIniWritable(string setupFolder)
		{
			// Is Setup folder a Read only
			DirectoryInfo infPath = new DirectoryInfo(setupFolder);
			if ((infPath.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
				return false;

			// Is Setup ini exist and read only?
			FileInfo[] iniFiles = infPath.GetFiles("Setup.ini");
			if (iniFiles.Length > 0)
			{
				FileInfo iniFile = iniFiles[0];
				if ((iniFile.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
					return false;
			}

			return true;
		}

		/// <summary>
		/// Collects distinct resolutions from each .inf file that holds INFResolutionKey. It reads
		/// the lines after the key until it reaches a line without a trailing backslash.
		/// </summary>
		private static ArrayList GetModesFromInfs(string setupFolder)
		{
			ArrayList modesCollection = new ArrayList();

			DirectoryInfo infPath = new DirectoryInfo(setupFolder);
			// Inf setup file exist?
			FileInfo[] infFiles = infPath.GetFiles("*.inf");
			// test all inf files
			foreach (FileInfo infFile in infFiles)
			{
				StreamReader sr = new StreamReader(infFile.FullName, Encoding.ASCII, true);
				string content = sr.ReadToEnd();
				sr.Close();
				// test inf file content
				int modeIndex = content.IndexOf(INFResolutionKey);
				if (modeIndex > 0)
				{
					// Find the size
					// %R_640x400% or %R_640x% or %R_x400%
					modeIndex += INFResolutionKey.Length;
					// R may be followed by underscores. %R_1024x768% gives width 1024 and height
					// 768, while %R_640x% leaves height empty.
					Regex regexMode = new Regex(@"%R_*(?<width>\d*)x_*(?<height>\d*)",RegexOptions.IgnoreCase);
					Regex regexLine = new Regex(@"(?<string>.*)\r\n",RegexOptions.IgnoreCase);
					// get all lines
					string line;
					do 
					{
						// Takes the text from modeIndex up to the next CRLF; adding its length
						// plus 2 moves modeIndex past that CRLF to the start of the next line.
						line = regexLine.Match(content,modeIndex).Result("${string}");
						modeIndex += line.Length + 2;
						string width = regexMode.Match(line).Result("${width}");
						string height = regexMode.Match(line).Result("${height}");
						// A line that gives only the width or only the height, as %R_640x%, names
						// no mode and is skipped.
						if (width.Length == 0 || height.Length == 0)
							continue;
						// A skipped line still reaches the while test, so it ends the list when it
						// has no trailing backslash.
						Point modePoint = new Point(Convert.ToInt32(width),Convert.ToInt32(height));
						// Point compares by X and Y, so IndexOf finds a resolution already taken
						// from this file or an earlier one.
						if (modesCollection.IndexOf(modePoint) == -1)
						{
							modesCollection.Add(modePoint);
						}
					}
					while(line.EndsWith("\\"));
				}
			}
			return modesCollection;
		}

		/// <summary>
		/// Copies Setup.ini to Setup.bak when no Setup*.bak exists yet. Otherwise it copies to
		/// Setup(N).bak, with N one above the highest number found and starting at 1.
		/// </summary>
		private static void BackupSetupFiles(string setupFolder)
		{
			DirectoryInfo infPath = new DirectoryInfo(setupFolder);
			// get the setup.ini file
			FileInfo[] iniFiles = infPath.GetFiles("Setup.ini");
			if (iniFiles.Length == 0)	// Nothing todo
				return;

			// Is there any backup file
			FileInfo[] bakFiles = infPath.GetFiles("Setup*.bak");
			if (bakFiles.Length == 0)
			{
				iniFiles[0].CopyTo(iniFiles[0].DirectoryName + @"\Setup.bak");
				return;
			}

			int backupCount = 1;
			Regex regexBackup = new Regex(@"Setup\((?<BackupID>\d*)\)\.bak",RegexOptions.IgnoreCase);
			foreach (FileInfo backupFile in bakFiles)
			{
				if (regexBackup.IsMatch(backupFile.Name))
				{
					// Example: with Setup.bak, Setup(1).bak and Setup(3).bak present, the result
					// is Setup(4).bak in any listing order; Setup.bak alone gives Setup(1).bak.
					if (backupCount <= Convert.ToInt32(regexBackup.Match(backupFile.Name).Result("${BackupID}")))
						backupCount = Convert.ToInt32(regexBackup.Match(backupFile.Name).Result("${BackupID}")) + 1;
				}
			}
			iniFiles[0].CopyTo(iniFiles[0].DirectoryName + @"\Setup(" + Convert.ToString(backupCount) + ").bak");
		}

		/// <summary>
		/// Rewrites Setup.ini so that one output's lines in the [REGISTRY] section are replaced by
		/// newly built ones; text before and after the section is kept as read.
		/// </summary>
		private unsafe static void ApplyMonitorToINI(string setupFolder, string outputName, IModelInfo modelInfo, ArrayList modes)
		{
			// open Setup file
			string content = "", registrySection = "", beforeRegistry = "", afterRegistry = "";
			FileInfo iniFile = new FileInfo(setupFolder + @"\Setup.ini");
			if (iniFile.Exists)
			{
				StreamReader sr = new StreamReader(iniFile.FullName, Encoding.ASCII, true);
				content = sr.ReadToEnd();
				sr.Close();
				// find the REGISTRY section
				Regex regexSection = new Regex(@"(?<before>.*)\[REGISTRY\](?<registry>[^\[]*)(?<after>.*)",RegexOptions.Singleline | RegexOptions.IgnoreCase);
				if (regexSection.IsMatch(content))
				{
				Match matchResult = regexSection.Match(content);
					afterRegistry = matchResult.Result("${after}");
					registrySection = matchResult.Result("${registry}");
					beforeRegistry = matchResult.Result("${before}");
				}
				else
				{
					// With no such section, the whole file stays in front and a new [REGISTRY]
					// section is appended at the end.
					beforeRegistry = content;
					afterRegistry = "";
				}
				// Erase previous values
				string toEraseRegex = @"(?<toErase>Monitor." + outputName + @"[^\r\n]*\r\n)";
				Regex regexErase = new Regex(toEraseRegex,RegexOptions.IgnoreCase | RegexOptions.Multiline);
				while (regexErase.IsMatch(registrySection))
				{
					string toErase = regexErase.Match(registrySection).Result("${toErase}");
					registrySection = registrySection.Remove(registrySection.IndexOf(toErase),toErase.Length);
				}
			}
			// Also runs when Setup.ini is missing; the section then holds only the new lines.
			AddMonitorToSection(ref registrySection, outputName,modelInfo,modes);

			// remove the extra lines
			Regex regexEmptyLine = new Regex(@"\r\n(?<empty>[ \t]*\r\n)",RegexOptions.IgnoreCase);
			while (regexEmptyLine.IsMatch(registrySection))
			{
				Match emptyMatch = regexEmptyLine.Match(registrySection);
				int emptyIndex = emptyMatch.Index;
				int emptyLength = emptyMatch.Result("${empty}").Length;
				registrySection = registrySection.Remove(emptyIndex,emptyLength);
			}

			// Write new Setup section
			content = beforeRegistry + "[REGISTRY]\r\n" + registrySection + "\r\n" + afterRegistry;
			// The CRLF added after the section leaves one blank line before the next section; the
			// next call reads it as part of the section and the blank-line pass removes it.
			StreamWriter sw = new StreamWriter(iniFile.FullName, false, Encoding.ASCII);
			sw.Write(content);
			sw.Close();
		}

		/// <summary>
		/// Appends the four switch lines to the section. Then, for each resolution of at least
		/// 640x400 in the combined list, it appends three depth lines whose value is the model's
		/// mode as a hex byte list, the RemoveMode number or 0.
		/// </summary>
		private unsafe static void AddMonitorToSection(ref string registrySectionContent, string outputName, IModelInfo modelInfo, ArrayList modes)
		{
			StringBuilder registrySection = new StringBuilder(registrySectionContent);
			registrySection.Append(@"Monitor." + outputName + ".UseMatroxMonitor = 01" + "\r\n");
			registrySection.Append(@"Monitor." + outputName + ".MTXMON.EnableMonitorProfile = 01" + "\r\n");
			
			// Each value is the decimal text of the low byte, the same byte the registry path
			// stores.
			registrySection.Append(@"Monitor." + outputName + ".MTXMON.ForceMonitorType = " + Convert.ToString((byte)modelInfo.MonitorType) + "\r\n");
			registrySection.Append(@"Monitor." + outputName + ".MTXMON.ForceDVIOutputFormat = " + Convert.ToString((byte)modelInfo.DigitalFormat) + "\r\n");
			
			
			// get modes array
			IModeArray modeArray = modelInfo.ModesArray;
			// Add all registrySection
			IMode[] modesStruct = modeArray.Modes;
			foreach (Point modePoint in modes)
			{
				if (modePoint.X >= 640 & modePoint.Y >= 400)
				{
				IMode mode = null;
					// If the model lists the same size twice, the last one found is used.
					foreach (IMode modeStruct in modesStruct)
					{
						if (modeStruct.Size.Width == modePoint.X & modeStruct.Size.Height == modePoint.Y)
							mode = modeStruct;
					}
					string profileByteString ="";
					// Create Datas
					if (mode != null)
					{
						// The blob uses the same RegCustomVidParm layout and branch order as the
						// per-mode writer in RegistryMonitor.
						Byte[] dataByteArray = new Byte[Marshal.SizeOf(typeof(RegCustomVidParm))];
						fixed (byte* newPtr = &dataByteArray[0])
						{
							RegCustomVidParm* data = (RegCustomVidParm*)newPtr;
							if (mode.HideMode)
							{
								data->ProfileControl = (int)ProfileControl.RemoveMode;
							}
							else if (mode.UseInternalParams)
							{
								data->ProfileControl = 0;
							}
							else
							{
								data->ProfileControl = (int)(ProfileControl.UseCustomSource | ProfileControl.GraphicParmsValid);
								IVideoParameters videoParam = mode.VideoParameters.VideoParameters[0];
								data->VerticalRefreshRate = Convert.ToInt16(videoParam.VerticalRefreshRate);
								data->HorizontalRefreshRate = Convert.ToInt16(videoParam.HorizontalRefreshRate);
								data->PixelClock = videoParam.PixelClock;
								data->HorizontalFrontPorch = Convert.ToInt16(videoParam.HorizontalFrontPorch);
								data->HorizontalSync = Convert.ToInt16(videoParam.HorizontalSync);
								data->HorizontalBackPorch = Convert.ToInt16(videoParam.HorizontalBackPorch);
								data->VerticalFrontPorch = Convert.ToInt16(videoParam.VerticalFrontPorch);
								data->VerticalSync = Convert.ToInt16(videoParam.VerticalSync);
								data->VerticalBackPorch = Convert.ToInt16(videoParam.VerticalBackPorch);
								data->SignalMode = 0;
								if (videoParam.Interlaced)
									data->SignalMode = data->SignalMode | (int)SignalMode.Interlaced;
								if (videoParam.HorizontalPolarity)
									data->SignalMode = data->SignalMode | (int)SignalMode.PositiveHSyncPol;
								if (videoParam.VerticalPolarity)
									data->SignalMode = data->SignalMode | (int)SignalMode.PositiveVSyncPol;
							}
						}
			
						// Each byte becomes two lowercase hex digits and a comma, so a
						// ProfileControl of 0 starts the list with 00,00,00,00.
						foreach (Byte dataByte in dataByteArray)
						{
							profileByteString +=  dataByte.ToString("x2") + ",";
						}
						profileByteString = profileByteString.Remove(profileByteString.Length - 1, 1); // remove last comma
					}
					else if (modelInfo.HideUnspecifiedModes)
					{
						// Without a matching model mode, the value is a bare number instead of a
						// byte list: RemoveMode when the model hides unspecified modes, else 0.
						profileByteString = Convert.ToString((int)ProfileControl.RemoveMode);
					}
					else
					{
						profileByteString = "0";
					}
				
					for (int depth = 8; depth <= 32; depth+=8)
					{
						if (depth != 24)
						{
							// Example line: Monitor.Out1.MTXMON.Custom.800.600.16 = 0.
							string key = String.Format(@"Monitor.{0}.MTXMON.Custom.{1:####}.{2:####}.{3:####}",
								outputName, modePoint.X, modePoint.Y, depth);
							registrySection.Append(key + " = " + profileByteString + "\r\n");
						}
					}
				}
			}
			registrySectionContent = registrySection.ToString();
		}

		/// <summary>
		/// Sets DISPLAYMODE in the [SETUP] section through the Win32 profile-string API, which
		/// creates or replaces only that key; the value is width,height followed by 32,96.
		/// </summary>
		private static void ApplyModeToINI(string setupFolder, Mode mode)
		{
			string modeString = String.Format("{0:####},{1:####},32,96",mode.Width,mode.Height);
			Win32Kernel.WritePrivateProfileString(@"SETUP", @"DISPLAYMODE", modeString, setupFolder + @"\Setup.ini");
		}

		/// <summary>
		/// Adds each model mode size missing from the list, so INF sizes come first and model sizes
		/// follow in model order.
		/// </summary>
		private static void AddModesFromMonitor(ref ArrayList modesList, IModelInfo info)
		{
			foreach(IMode mode in info.ModesArray.Modes)
			{
				if(modesList.IndexOf(new Point(mode.Size.Width,mode.Size.Height)) == -1)
				{
					modesList.Add(new Point(mode.Size.Width,mode.Size.Height));
				}
			}
		}

		/// <summary>
		/// Writes the combined list as the Mga.SingleResolutions value, unsorted and in list order:
		/// four hex bytes per resolution, width low and high, then height low and high. Example:
		/// 1024x768 gives 00,04,00,03.
		/// </summary>
		private static void ApplyModeListToINI(string setupFolder, ArrayList modeList)
		{
			string modeListString = "";
			byte lowByte;
			foreach(Point modeResolution in modeList)
			{
				lowByte = Convert.ToByte(modeResolution.X&0xff);
				modeListString += lowByte.ToString("x2") + ",";
				// Convert.ToByte of X >> 8 fits only widths up to 65535; larger values throw
				// OverflowException.
				lowByte = Convert.ToByte(modeResolution.X>>8);
				modeListString += lowByte.ToString("x2") + ",";
				lowByte = Convert.ToByte(modeResolution.Y&0xff);
				modeListString += lowByte.ToString("x2") + ",";
				lowByte = Convert.ToByte(modeResolution.Y>>8);
				modeListString += lowByte.ToString("x2") + ",";
			}
			// Drops the trailing comma.
			modeListString = modeListString.Remove(modeListString.Length - 1, 1);
			Win32Kernel.WritePrivateProfileString(@"REGISTRY", @"Mga.SingleResolutions", modeListString, setupFolder + @"\Setup.ini");
		}
		#endregion

	}
}
