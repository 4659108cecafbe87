using System;
using System.Runtime.InteropServices;

namespace Tests
{
	/// <summary>
	/// Runs xunit's in-process console runner, then leaves with the libc exit call: Mono aborts
	/// the runner's idle thread-pool timers on a normal shutdown and crashes after every test has
	/// passed.
	/// </summary>
	public static class Program
	{
		[DllImport("libc", EntryPoint = "_exit")]
		private static extern void Exit(int status);

		[STAThread]
		public static int Main(string[] args)
		{
			int result = Xunit.Runner.InProc.SystemConsole.ConsoleRunner.Run(args).GetAwaiter().GetResult();
			Console.Out.Flush();
			Console.Error.Flush();
			Exit(result);
			return result;
		}
	}
}
