using System;
using System.Diagnostics;
using System.Windows.Automation;

namespace ElmeDor
{
	internal static class AutomationHelper
	{
		private static readonly uint OwnProcessId = (uint)Process.GetCurrentProcess().Id;

		/// <summary>
		/// The native handle of a visible top-level window of another process whose title begins with
		/// name, IntPtr.Zero when there is none.
		/// </summary>
		public static IntPtr FindMainWindow(string name)
		{
			IntPtr found = IntPtr.Zero;
			Win32Api.EnumWindows((hwnd, lParam) =>
			{
				if (IsMainWindow(hwnd, name)) found = hwnd;
				return found == IntPtr.Zero;
			}, IntPtr.Zero);
			return found;
		}

		/// <summary>
		/// The rule of FindMainWindow for one window. Windows of this process never count, so the
		/// connector's own "BravoLia Connector" is not taken for BravoLia.
		/// </summary>
		public static bool IsMainWindow(IntPtr hwnd, string name)
		{
			Win32Api.GetWindowThreadProcessId(hwnd, out uint processId);
			return processId != OwnProcessId && Win32Api.IsWindowVisible(hwnd)
				&& WindowDiagnostics.GetWindowName(hwnd).StartsWith(name, StringComparison.Ordinal);
		}

		/// <summary>
		/// The element's ValuePattern value, empty when it has none.
		/// </summary>
		public static string GetValue(AutomationElement element)
		{
			if (!element.TryGetCurrentPattern(ValuePattern.Pattern, out object pattern)) return string.Empty;
			return ((ValuePattern)pattern).Current.Value ?? string.Empty;
		}

		/// <summary>
		/// The first descendant of root with that AutomationId, its ValuePattern cached, or null.
		/// </summary>
		public static AutomationElement FindFirstDescendantWithCacheByAutomationId(AutomationElement root, string automationId)
		{
			CacheRequest cacheRequest = new CacheRequest();
			cacheRequest.Add(ValuePattern.Pattern);
			using (cacheRequest.Activate())
			{
				return root.FindFirst(TreeScope.Descendants, new PropertyCondition(AutomationElement.AutomationIdProperty, automationId));
			}
		}
	}
}
