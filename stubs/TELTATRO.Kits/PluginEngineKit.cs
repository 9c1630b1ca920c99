// TELTATRO.PluginEngineKit: stand-in for the plug-in host. No plug-ins ship, so there is none to
// start.
using System.Collections.Generic;

namespace TELTATRO.PluginEngineKit
{
	public class PluginEngine
	{
		public List<object> Plugins { get; } = new List<object>();

		public void StartupActivatedPlugins()
		{
		}
	}
}
