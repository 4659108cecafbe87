namespace MonitorManager
{
	/// <summary>
	/// Registry keys, under HKEY_CURRENT_USER, where the program keeps its settings (toolbar,
	/// disclaimer, last setup path) and its confirmation switches.
	/// </summary>
	public struct Registry
	{
		public struct SubKey
		{
			public const string Settings = @"Software\MonitorManager\Settings";
			public const string Confirmations = @"Software\MonitorManager\Confirmations";
		}
	}
}
