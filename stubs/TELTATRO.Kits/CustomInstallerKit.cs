// TELTATRO.CustomInstallerKit: stand-in for the installer host's base class. The host calls the
// public steps; each runs the product's own Do* step.
using System;
using System.Collections;

namespace TELTATRO.CustomInstallerKit
{
	public abstract class CustomInstaller
	{
		public abstract string ProductRegistryRoot { get; }
		public abstract string RegistryRoot { get; }
		public abstract string Title { get; }
		public abstract string ApplicationExecutable { get; }

		public bool Verbose { get; set; }

		public void Install(IDictionary savedState) => DoInstall(savedState);
		public void Commit(IDictionary savedState) => DoCommit(savedState);
		public void Rollback(IDictionary savedState) => DoRollback(savedState);
		public void Uninstall(IDictionary savedState) => DoUninstall(savedState);

		protected abstract void DoInstall(IDictionary savedState);
		protected abstract void DoCommit(IDictionary savedState);
		protected abstract void DoRollback(IDictionary savedState);
		protected abstract void DoUninstall(IDictionary savedState);

		protected void LogLine(string text)
		{
			Console.WriteLine(text);
		}
	}
}
