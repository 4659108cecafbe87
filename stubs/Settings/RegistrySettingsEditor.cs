// Stand-in for Matrox.PowerDesk.Settings' registry editor: named values under root\subKey. Each
// value is stored as text behind its type name, so that it comes back with the type it was given
// (the registry under Mono keeps no bool).
using System;
using System.Globalization;
using Microsoft.Win32;

namespace Matrox.PowerDesk.Settings
{
	public class RegistrySettingsEditor : ISettingsReader, ISettingsEditor
	{
		private readonly RegistryKey mRoot;
		private readonly string mSubKey;

		public RegistrySettingsEditor(RegistryKey root, string subKey)
		{
			mRoot = root;
			mSubKey = subKey;
		}

		public object GetSetting(string name)
		{
			return GetSetting(name, null);
		}

		/// <summary>The stored value, or defaultValue when it is missing.</summary>
		public object GetSetting(string name, object defaultValue)
		{
			using (RegistryKey key = mRoot.OpenSubKey(mSubKey))
			{
				string stored = key == null ? null : key.GetValue(name) as string;
				int colon = stored == null ? -1 : stored.IndexOf(':');
				if (colon < 0)
					return defaultValue;
				Type type = Type.GetType(stored.Substring(0, colon));
				return Convert.ChangeType(stored.Substring(colon + 1), type, CultureInfo.InvariantCulture);
			}
		}

		public void SetSetting(string name, object value)
		{
			using (RegistryKey key = mRoot.CreateSubKey(mSubKey))
			{
				key.SetValue(name, value.GetType().FullName + ":" + Convert.ToString(value, CultureInfo.InvariantCulture));
			}
		}
	}
}
