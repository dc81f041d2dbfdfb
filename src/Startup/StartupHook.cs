/*
 * Declares an empty static Prepare method and a private static prepared flag.
 */
using System.Runtime.CompilerServices;

namespace Startup
{
	internal class StartupHook
	{
		public StartupHook()
		{
			
		}

		internal static void Prepare()
		{
		}

		private static bool prepared;
	}
}
