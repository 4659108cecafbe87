// Stand-in for Matrox.PowerDesk.Escapes, the display driver's escape calls (a device: a plain
// stand-in). Each adapter's driver registry is kept under
// HKEY_CURRENT_USER\Software\AdapterStandIn\<adapter name without its leading \\.\>.
using System;
using Microsoft.Win32;
using Matrox.PowerDesk.Win32Wrapper;

namespace Matrox.PowerDesk.Escapes
{
	public class Escape
	{
		/// <summary>
		/// Every display that the Win32Display stand-in reports stands for a compatible board;
		/// null stands for the primary one.
		/// </summary>
		public static bool IsSupported(string deviceName)
		{
			return true;
		}

		internal const string RootKey = @"Software\AdapterStandIn";

		/// <summary>The registry key path of an adapter's driver settings, below HKCU.</summary>
		internal static string AdapterKey(string adapterName, string subKey)
		{
			if (adapterName == "DISPLAY")
				adapterName = PrimaryAdapter();
			if (adapterName.StartsWith(@"\\.\"))
				adapterName = adapterName.Substring(4);
			string path = RootKey + @"\" + adapterName;
			return string.IsNullOrEmpty(subKey) ? path : path + @"\" + subKey;
		}

		private static string PrimaryAdapter()
		{
			Win32Display.DISPLAY_DEVICE device = new Win32Display.DISPLAY_DEVICE();
			for (int id = 0; Win32Display.EnumDisplayDevices(null, id, ref device, 0); id++)
			{
				if ((device.StateFlags & 4) != 0)
					return device.DeviceName;
			}
			return "DISPLAY1";
		}
	}

	public class ReadAdapterRegBinary
	{
		private readonly string mAdapterName;

		public ReadAdapterRegBinary(string adapterName)
		{
			mAdapterName = adapterName;
		}

		/// <summary>The stored bytes; an empty array when the value is absent.</summary>
		public Array Read(string subKey, string valueName)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Escape.AdapterKey(mAdapterName, subKey)))
			{
				byte[] data = key == null ? null : key.GetValue(valueName) as byte[];
				return data ?? new byte[0];
			}
		}
	}

	public class WriteAdapterRegBinary
	{
		private readonly string mAdapterName;

		public WriteAdapterRegBinary(string adapterName)
		{
			mAdapterName = adapterName;
		}

		/// <summary>Stores the first length bytes of data as a binary value.</summary>
		public void Write(string subKey, string valueName, byte[] data, int length)
		{
			byte[] stored = new byte[length];
			Array.Copy(data, stored, length);
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Escape.AdapterKey(mAdapterName, subKey)))
			{
				key.SetValue(valueName, stored, RegistryValueKind.Binary);
			}
		}
	}

	public class DriverInfo
	{
		private readonly int mPackageID;

		/// <summary>"DISPLAY" stands for the primary adapter.</summary>
		public DriverInfo(string displayName)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Escape.AdapterKey(displayName, null)))
			{
				object value = key == null ? null : key.GetValue("PackageID");
				mPackageID = value is int ? (int)value : 0;
			}
		}

		/// <summary>The PackageID DWORD stored in the adapter's key, 0 when absent.</summary>
		public int PackageID
		{
			get
			{
				return mPackageID;
			}
		}
	}
}
