/*
 * Stand-in for a product's downloaded setup program, served by web_standin.py as setup.exe. It
 * installs nothing: it appends "ran" and the parameters it was started with to setup.txt in the
 * folder named by the SETUP_RECORD_DIR environment variable. Built with mcs by stubs.targets.
 */
using System;
using System.IO;

class SetupStandIn {
	static void Main(string[] args)
	{
		File.AppendAllText(Path.Combine(Environment.GetEnvironmentVariable("SETUP_RECORD_DIR"), "setup.txt"), "ran " + string.Join(" ", args) + "\n");
	}
}
