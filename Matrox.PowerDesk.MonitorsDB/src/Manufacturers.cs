/*
 * Holds the monitor database as nested Hashtables: manufacturer name to a table of model names,
 * and each model name to a table of settings. FromReader loads the whole structure from the
 * settings store under one name and Save writes it back. Edits made through any wrapper from
 * GetModels therefore land in the table that Save stores.
 */
using System;
using System.Collections;

using Matrox.PowerDesk.Settings;


namespace Matrox.PowerDesk.MonitorsDB
{
	[Serializable]
	public class Manufacturers : IManufacturers
	{
		private Hashtable mManufacturers;

		#region Container

		private const string mSettingsName = "MonitorsInformations";

		public static Manufacturers FromReader(ISettingsReader reader)
		{
			// When the store holds no table under this name, the result is null rather than an
			// empty Manufacturers.
			Hashtable	manufacturers = (Hashtable)reader.GetSetting(mSettingsName);

			if (manufacturers == null)
				return null;

			return new Manufacturers(manufacturers);
		}

		#endregion

		public Manufacturers()
		{
			mManufacturers = new Hashtable();
		}

		private Manufacturers(Hashtable manufacturers)
		{
			if (manufacturers == null)
			{
				throw new ArgumentNullException("manufacturers");
			}

			mManufacturers = manufacturers;
		}


		#region IManufacturers

		public string[] GetManufacturersName()
		{
			ArrayList	list = new ArrayList();

			// Names come out in Hashtable enumeration order, which is unspecified and not sorted.
			foreach (string s in mManufacturers.Keys)
			{
				list.Add(s);
			}

			return (string[])list.ToArray(typeof(string));
		}

		public bool Contains(string manufacturerName)
		{
			return mManufacturers.Contains(manufacturerName);
		}

		public bool AddManufacturer(string manufacturerName)
		{
			if (mManufacturers.Contains(manufacturerName))
			{
				return false;
			}

			mManufacturers.Add(manufacturerName, new Hashtable());
			return true;
		}

		public void DeleteManufacturer(string manufacturerName)
		{
			if (mManufacturers.Contains(manufacturerName))
			{
				mManufacturers.Remove(manufacturerName);
			}
		}

		public bool RenameManufacturer(string originalName, string newName)
		{
			if ((mManufacturers.Contains(originalName)) && (!mManufacturers.Contains(newName)))
			{
				// The same model table moves to the new key, so every model under the old name is
				// kept intact.
				mManufacturers[newName] = mManufacturers[originalName];
				mManufacturers.Remove(originalName);
				return true;
			}
			return false;
		}

		public IModels GetModels(string manufacturerName)
		{
			if (mManufacturers.Contains(manufacturerName))
			{
				// The wrapper shares the stored table, so edits through it change this database
				// directly.
				return new Models((Hashtable)mManufacturers[manufacturerName]);
			}
			return null;
		}

		public bool Copy(string manufacturerName, IModels models)
		{
			// An existing name is refused rather than merged; if the model copy returns false, the
			// new manufacturer keeps the models copied before the copy stopped.
			if (mManufacturers.Contains(manufacturerName))
			{
				return false;
			}

			AddManufacturer(manufacturerName);
			return GetModels(manufacturerName).Copy(models);
		}

		#endregion

		#region Container

		public void Save(ISettingsEditor editor)
		{
			editor.SetSetting(mSettingsName, mManufacturers);
		}

		#endregion
	}
}
