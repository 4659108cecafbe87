/*
 * Maps model names to their settings tables inside one manufacturer's Hashtable and hands out
 * ModelInfo wrappers that write straight into the stored tables. Model names are unique keys, so
 * adding or renaming onto an existing name is refused.
 */
using System;
using System.Collections;

namespace Matrox.PowerDesk.MonitorsDB
{
	[Serializable]
	internal class Models : IModels
	{
		private Hashtable	mModels;

		public Models(Hashtable modelTable)
		{
			mModels = modelTable;
		}

		#region IModels

		public string[] GetModelsName()
		{
			ArrayList	list = new ArrayList();

			foreach (string s in mModels.Keys)
			{
				list.Add(s);
			}

			return (string[])list.ToArray(typeof(string));
		}

		public bool Contains(string modelName)
		{
			return mModels.Contains(modelName);
		}

		public bool AddModel(string modelName)
		{
			if (mModels.Contains(modelName))
			{
				return false;
			}

			mModels.Add(modelName, new Hashtable());
			return true;
		}

		public bool RenameModel(string originalName, string newName)
		{
			if ((mModels.Contains(originalName)) && (!mModels.Contains(newName)))
			{
				mModels[newName] = mModels[originalName];
				mModels.Remove(originalName);
				return true;
			}
			return false;
		}

		public void DeleteModel(string modelName)
		{
			if (mModels.Contains(modelName))
			{
				mModels.Remove(modelName);
			}
		}

		public bool Copy(IModels models)
		{
			// Copy merges rather than replaces: existing models stay, and it returns false at the
			// first source name already present, keeping any models added before that point.
			foreach( string modelName in models.GetModelsName() )
			{
				if (mModels.Contains(modelName))
					return false;
				AddModel(modelName);
				IModelInfo modelInfo = GetModelInfo(modelName);
				if (!modelInfo.Copy(models.GetModelInfo(modelName))) return false;
			}
			return true;
		}

		public IModelInfo GetModelInfo(string modelName)
		{
			if (mModels.Contains(modelName))
			{
				return new ModelInfo((Hashtable)mModels[modelName]);
			}
			// An unknown name gives null, not an empty model.
			return null;
		}

		#endregion
	}
}
