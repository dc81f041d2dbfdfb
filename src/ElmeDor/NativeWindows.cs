using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ElmeDor
{
	internal static class NativeWindows
	{
		private const int SW_HIDE = 0;
		private const int SW_RESTORE = 9;

		public static void HideWindow(IntPtr hwnd)
		{
			Win32Api.ShowWindow(hwnd, SW_HIDE);
		}

		/// <summary>
		/// A live window that is visible.
		/// </summary>
		public static bool IsWindowOpen(IntPtr hwnd)
		{
			return Win32Api.IsWindow(hwnd) && Win32Api.IsWindowVisible(hwnd);
		}

		/// <summary>
		/// The window's class name, empty when the handle is not a window.
		/// </summary>
		public static string GetClassName(IntPtr hwnd)
		{
			StringBuilder className = new StringBuilder(256);
			return Win32Api.GetClassName(hwnd, className, className.Capacity) > 0 ? className.ToString() : string.Empty;
		}

		/// <summary>
		/// Restores the window if it is minimised and brings it to the foreground. True when it is the
		/// foreground window after.
		/// </summary>
		public static bool FocusWindow(IntPtr hwnd)
		{
			if (Win32Api.IsIconic(hwnd)) Win32Api.ShowWindow(hwnd, SW_RESTORE);
			Win32Api.SetForegroundWindow(hwnd);
			return Win32Api.GetForegroundWindow() == hwnd;
		}

		/// <summary>
		/// True when the dialog is the foreground window and the active window of its own thread.
		/// </summary>
		public static bool IsDialogFocused(IntPtr hwnd)
		{
			WindowInterop.WindowInfo info = new WindowInterop.WindowInfo();
			info.Size = (uint)Marshal.SizeOf(typeof(WindowInterop.WindowInfo));
			uint threadId = Win32Api.GetWindowThreadProcessId(hwnd, out _);
			return Win32Api.GetForegroundWindow() == hwnd && Win32Api.GetGUIThreadInfo(threadId, ref info)
				&& info.ActiveHandle == hwnd;
		}
	}

	internal static class Native
	{
		/// <summary>
		/// Showing the connector over a dialog activates it; this gives the activation back to the
		/// dialog, so HandleWindowFocus sees the connector and then the same dialog.
		/// </summary>
		public static void OnUtilityActivated(IntPtr dialogHwnd)
		{
			NativeWindows.FocusWindow(dialogHwnd);
		}
	}
}
