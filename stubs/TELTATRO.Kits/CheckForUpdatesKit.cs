// TELTATRO.CheckForUpdatesKit: stand-in for the update server's client; there is no update server.
namespace TELTATRO.CheckForUpdatesKit
{
	public class CheckForUpdatesController
	{
		public CheckForUpdatesController(string registryRoot)
		{
			RegistryRoot = registryRoot;
		}

		public string RegistryRoot { get; }
	}
}
