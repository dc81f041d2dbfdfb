using System;
using System.Text;

namespace ElmeDor
{
	internal static class WindowDiagnostics
	{
		private const uint PROCESS_QUERY_LIMITED_INFORMATION = 0x1000;

		/// <summary>
		/// The window's text.
		/// </summary>
		public static string GetWindowName(IntPtr hwnd)
		{
			StringBuilder text = new StringBuilder(Win32Api.GetWindowTextLength(hwnd) + 1);
			Win32Api.GetWindowText(hwnd, text, text.Capacity);
			return text.ToString();
		}

		/// <summary>
		/// The full image path of the window's process, empty when it can't be read.
		/// </summary>
		public static string GetProcessPath(IntPtr hwnd)
		{
			Win32Api.GetWindowThreadProcessId(hwnd, out uint processId);
			IntPtr process = Win32Api.OpenProcess(PROCESS_QUERY_LIMITED_INFORMATION, false, processId);
			if (process == IntPtr.Zero) return string.Empty;
			try
			{
				StringBuilder path = new StringBuilder(1024);
				uint size = (uint)path.Capacity;
				return Win32Api.QueryFullProcessImageName(process, 0, path, ref size) ? path.ToString() : string.Empty;
			}
			finally
			{
				Win32Api.CloseHandle(process);
			}
		}
	}
}
