using System;
using System.Collections.Generic;

namespace ElmeDor
{
	/// <summary>
	/// A dialog's file view is built after the dialog first takes the focus, so WindowInfo.IsDialog can
	/// still be false then. While it has handlers, this watches windows being shown and raises the
	/// handlers with the top-level window that holds one when that window first passes IsDialog.
	/// </summary>
	internal static class WindowMonitor
	{
		private const uint EVENT_OBJECT_SHOW = 0x8002;

		private static readonly List<Action<IntPtr>> Handlers = new List<Action<IntPtr>>();
		private static readonly HashSet<IntPtr> Recognized = new HashSet<IntPtr>();
		// Held for as long as the hook may call it.
		private static readonly Win32Api.WinEventProc Callback = OnWindowShown;
		private static IntPtr _hook = IntPtr.Zero;

		public static void AddDialogRecognizedHandler(Action<IntPtr> handler)
		{
			Handlers.Add(handler);
			if (_hook == IntPtr.Zero)
				_hook = Win32Api.SetWinEventHook(EVENT_OBJECT_SHOW, EVENT_OBJECT_SHOW, IntPtr.Zero, Callback, 0, 0, Win32Api.WINEVENT_OUTOFCONTEXT);
		}

		public static void RemoveDialogRecognizedHandler(Action<IntPtr> handler)
		{
			Handlers.Remove(handler);
			if (Handlers.Count > 0 || _hook == IntPtr.Zero) return;
			Win32Api.UnhookWinEvent(_hook);
			_hook = IntPtr.Zero;
			Recognized.Clear();
		}

		private static void OnWindowShown(IntPtr hook, uint eventType, IntPtr hwnd, int idObject, int idChild, uint eventThread, uint eventTime)
		{
			if (idObject != Win32Api.OBJID_WINDOW || hwnd == IntPtr.Zero) return;
			IntPtr root = Win32Api.GetAncestor(hwnd, Win32Api.GA_ROOT);
			if (Recognized.Contains(root) || !new WindowInfo(root).IsDialog()) return;
			// Dialogs that are gone are dropped, so their handles may be recognized again when reused.
			Recognized.RemoveWhere(dialog => !Win32Api.IsWindow(dialog));
			Recognized.Add(root);
			foreach (Action<IntPtr> handler in Handlers.ToArray()) handler(root);
		}
	}
}
