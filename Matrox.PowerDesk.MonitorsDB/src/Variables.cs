/*
 * Keeps a model's named integer values in a Hashtable shared with the owning ModelInfo, so every
 * change lands in the stored model.
 */
using System.Collections;

namespace Matrox.PowerDesk.MonitorsDB
{
	[System.Serializable]
	internal class Variables : IVariables
	{
		private Hashtable	mVariables;

		public Variables(Hashtable variables)
		{
			mVariables = variables;
		}

		#region IVariables

		public string[] GetVariablesName()
		{
			ArrayList	list = new ArrayList();

			foreach (string variable in mVariables.Keys)
			{
				list.Add(variable);
			}
			return (string[])list.ToArray(typeof(string));
		}

		public int GetVariable(string variableName)
		{
			// The name must exist, because a missing key yields null, which cannot be unboxed to
			// int.
			return (int)mVariables[variableName];
		}

		public void SetVariable(string variableName, int value)
		{
			mVariables[variableName] = value;
		}

		public void DeleteVariable(string variableName)
		{
			mVariables.Remove(variableName);
		}
		
		#region Copy

		public bool Copy(IVariables variables)
		{
			// Clearing first makes the result hold exactly the source's names and values.
			mVariables.Clear ();
			foreach (string variableName in variables.GetVariablesName ())
				this.SetVariable (variableName, variables.GetVariable (variableName));
			return true;
		}

		#endregion

		#endregion
	}
}
