// Does the installer host's part: "install" runs Install and Commit, "uninstall" runs Uninstall.
using System;
using System.Collections;
using TELTATRO.CoreKit;
using TELTATRO.InstallXEditKit;

var installer = new XEditCustomInstaller();
var savedState = new Hashtable();
switch (args.Length > 0 ? args[0] : "")
{
	case "install":
		installer.Install(savedState);
		installer.Commit(savedState);
		foreach (var registration in Registry.FileExtensions)
			Console.WriteLine($"{registration.Key} -> {registration.Value.ProgId}");
		return 0;
	case "uninstall":
		installer.Uninstall(savedState);
		return 0;
	default:
		Console.Error.WriteLine("usage: InstallXEdit install|uninstall");
		return 2;
}
