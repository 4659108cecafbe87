// Stand-in for Matrox.PowerDesk.Settings' file settings: a settings file holds named values,
// written with the framework's BinaryFormatter (Hashtable, ArrayList, Size, Point, decimal, int,
// bool and byte[] all serialize).
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Matrox.PowerDesk.Settings
{
	public class FileSettingsReader : ISettingsReader
	{
		private readonly Hashtable mValues;

		/// <summary>Throws when the file is missing or is not a settings file.</summary>
		public FileSettingsReader(string fileName)
		{
			mValues = FileSettingsStore.Load(fileName);
		}

		public object GetSetting(string name)
		{
			return mValues[name];
		}
	}

	public class FileSettingsEditor : ISettingsEditor
	{
		private readonly string mFileName;

		public FileSettingsEditor(string fileName)
		{
			mFileName = fileName;
		}

		/// <summary>
		/// Writes through to the file at once, keeping the file's other values; a file that is not
		/// a settings file is written over, as a missing one is.
		/// </summary>
		public void SetSetting(string name, object value)
		{
			Hashtable values = new Hashtable();
			try
			{
				if (File.Exists(mFileName))
					values = FileSettingsStore.Load(mFileName);
			}
			catch (Exception e) when (e is SerializationException || e is InvalidDataException)
			{
			}
			values[name] = value;
			using (FileStream stream = new FileStream(mFileName, FileMode.Create, FileAccess.Write))
			{
				new BinaryFormatter().Serialize(stream, values);
			}
		}
	}

	internal static class FileSettingsStore
	{
		public static Hashtable Load(string fileName)
		{
			using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				Hashtable values = new BinaryFormatter().Deserialize(stream) as Hashtable;
				if (values == null)
					throw new InvalidDataException(fileName + " is not a settings file");
				return values;
			}
		}
	}
}
