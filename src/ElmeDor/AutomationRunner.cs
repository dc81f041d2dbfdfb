using System;
using System.Threading.Tasks;

namespace ElmeDor
{
	/// <summary>
	/// Runs UI Automation work on a worker thread, so a target that does not answer never blocks the
	/// UI thread for longer than the given time.
	/// </summary>
	internal sealed class AutomationRunner
	{
		private static readonly AutomationRunner Shared = new AutomationRunner();

		public static AutomationRunner Get()
		{
			return Shared;
		}

		/// <summary>
		/// Returns what func returns, or rethrows its own exception unwrapped. Throws TimeoutException
		/// when func has not finished within milliseconds; func then goes on in the background.
		/// </summary>
		public T RunWithTimeout<T>(Func<T> func, int milliseconds)
		{
			Task<T> task = Task.Run(func);
			if (!((IAsyncResult)task).AsyncWaitHandle.WaitOne(milliseconds)) throw new TimeoutException();
			return task.GetAwaiter().GetResult();
		}
	}
}
