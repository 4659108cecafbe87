/*
 * Declares a named set of integer values attached to a model, replaceable wholesale through Copy.
 */
namespace Matrox.PowerDesk.MonitorsDB
{
	#region Variables

	public interface IVariables
	{
		string[] GetVariablesName();
		int GetVariable(string variableName);
		void SetVariable(string variableName, int value);
		void DeleteVariable(string variableName);
		bool Copy(IVariables variables);
	}

	#endregion
}
