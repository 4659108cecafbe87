// Stand-in for Matrox.PowerDesk.Win32Wrapper's WritePrivateProfileString (a Win32 API wrapper;
// Windows is not here): edits an INI file for real, keeping its other lines and CRLF line ends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Matrox.PowerDesk.Win32Wrapper
{
	public class Win32Kernel
	{
		/// <summary>
		/// Sets key=value in [section] of fileName (names compared without case), adding the
		/// section or the key when missing and creating the file when absent.
		/// </summary>
		public static bool WritePrivateProfileString(string section, string key, string value, string fileName)
		{
			List<string> lines = new List<string>();
			if (File.Exists(fileName))
				lines.AddRange(File.ReadAllText(fileName, Encoding.ASCII).Split(new string[] { "\r\n" }, StringSplitOptions.None));
			if (lines.Count > 0 && lines[lines.Count - 1] == string.Empty)
				lines.RemoveAt(lines.Count - 1);

			string entry = key + "=" + value;
			int sectionLine = lines.FindIndex(line => line.Trim().Equals("[" + section + "]", StringComparison.OrdinalIgnoreCase));
			if (sectionLine < 0)
			{
				lines.Add("[" + section + "]");
				lines.Add(entry);
			}
			else
			{
				int end = sectionLine + 1;
				while (end < lines.Count && !lines[end].TrimStart().StartsWith("["))
					end++;
				int keyLine = lines.FindIndex(sectionLine + 1, end - sectionLine - 1, line =>
					line.IndexOf('=') > 0 && line.Substring(0, line.IndexOf('=')).Trim().Equals(key, StringComparison.OrdinalIgnoreCase));
				if (keyLine >= 0)
					lines[keyLine] = entry;
				else
				{
					// A new key goes after the section's last non-blank line.
					while (end > sectionLine + 1 && lines[end - 1].Trim() == string.Empty)
						end--;
					lines.Insert(end, entry);
				}
			}
			File.WriteAllText(fileName, string.Join("\r\n", lines.ToArray()) + "\r\n", Encoding.ASCII);
			return true;
		}
	}
}
