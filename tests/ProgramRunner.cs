using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Tests
{
	/// <summary>Starts a program built beside the tests, as its user starts it, and returns what it printed.</summary>
	static class ProgramRunner
	{
		public static string Run(string program, string input, params string[] args)
		{
			var start = new ProcessStartInfo("dotnet")
			{
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				StandardOutputEncoding = Encoding.UTF8,
			};
			start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, program + ".dll"));
			foreach (string arg in args)
				start.ArgumentList.Add(arg);
			using var process = Process.Start(start);
			process.StandardInput.Write(input);
			process.StandardInput.Close();
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return output.Replace("\r\n", "\n");
		}
	}
}
