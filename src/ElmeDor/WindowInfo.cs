using System;

namespace ElmeDor
{
	/// <summary>
	/// A top-level window as MainWindow sorts it: BravoLia's main window, a file dialog, or another.
	/// </summary>
	internal class WindowInfo
	{
		private readonly IntPtr _handle;

		public WindowInfo(IntPtr hwnd)
		{
			_handle = hwnd;
		}

		public IntPtr GetHandle()
		{
			return _handle;
		}

		/// <summary>
		/// The image path of the window's process; never null, empty when it can't be read.
		/// </summary>
		public string GetProcess()
		{
			return WindowDiagnostics.GetProcessPath(_handle);
		}

		public bool IsOC()
		{
			return AutomationHelper.IsMainWindow(_handle, "BravoLia");
		}

		/// <summary>
		/// A "#32770" window that holds a shell file view, so that message boxes are not dialogs.
		/// </summary>
		public bool IsDialog()
		{
			if (NativeWindows.GetClassName(_handle) != "#32770") return false;
			bool hasFileView = false;
			Win32Api.EnumChildWindows(_handle, (child, lParam) =>
			{
				string className = NativeWindows.GetClassName(child);
				hasFileView = className == "DUIViewWndClassName" || className == "SHELLDLL_DefView";
				return !hasFileView;
			}, IntPtr.Zero);
			return hasFileView;
		}
	}
}
