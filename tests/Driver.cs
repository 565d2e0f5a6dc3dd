using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

// The modules on the bus (bus.runsettings) keep their values for the whole run: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MOLTests
{
	static class Driver
	{
		/// <summary>What the stand-in module of serial sn holds under name.</summary>
		[DllImport("moldrv")]
		public static extern uint moldrv_peek(uint sn, string name);

		public static string Data(string file) => Path.Combine(AppContext.BaseDirectory, "data", file);

		/// <summary>Runs the example with the given bus (null: none); returns its standard output and error.</summary>
		public static string RunExample(string bus, string arguments)
		{
			var start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "example.dll") + "\" " + arguments)
			{
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
			start.Environment.Remove("MOLDRV_MODULES");
			if (bus != null) start.Environment["MOLDRV_MODULES"] = bus;
			using (var example = Process.Start(start))
			{
				var error = example.StandardError.ReadToEndAsync();
				string output = example.StandardOutput.ReadToEnd();
				example.WaitForExit();
				Assert.Equal(0, example.ExitCode);
				return output + error.Result;
			}
		}
	}
}
