using System;
using System.Collections.Generic;

namespace ElmeDor
{
	public delegate void WindowEventHandler(IntPtr hwnd);

	/// <summary>
	/// Reports which window came to the foreground, moved or was destroyed, through out-of-context
	/// WinEvent hooks. The events arrive on the thread that called StartHook. Windows of this process
	/// are reported too, so MainWindow sees the focus come to its own window.
	/// </summary>
	internal sealed class WindowHub : IDisposable
	{
		private const uint EVENT_SYSTEM_FOREGROUND = 0x0003;
		private const uint EVENT_OBJECT_DESTROY = 0x8001;
		private const uint EVENT_OBJECT_LOCATIONCHANGE = 0x800B;

		public static WindowHub Instance { get; } = new WindowHub();

		private readonly List<WindowEventHandler> _focusHandlers = new List<WindowEventHandler>();
		private readonly List<WindowEventHandler> _moveHandlers = new List<WindowEventHandler>();
		private readonly List<WindowEventHandler> _destroyHandlers = new List<WindowEventHandler>();
		private readonly List<IntPtr> _hooks = new List<IntPtr>();
		// Held for as long as the hooks may call it, so the collector never frees it under them.
		private readonly Win32Api.WinEventProc _callback;

		private WindowHub()
		{
			_callback = OnWinEvent;
		}

		public void StartHook()
		{
			if (_hooks.Count > 0) return;
			foreach (uint eventType in new[] { EVENT_SYSTEM_FOREGROUND, EVENT_OBJECT_DESTROY, EVENT_OBJECT_LOCATIONCHANGE })
				_hooks.Add(Win32Api.SetWinEventHook(eventType, eventType, IntPtr.Zero, _callback, 0, 0, Win32Api.WINEVENT_OUTOFCONTEXT));
		}

		public void StopHook()
		{
			foreach (IntPtr hook in _hooks) Win32Api.UnhookWinEvent(hook);
			_hooks.Clear();
		}

		public void AddFocusHandler(WindowEventHandler handler) { _focusHandlers.Add(handler); }

		public void RemoveFocusHandler(WindowEventHandler handler) { _focusHandlers.Remove(handler); }

		public void AddMoveHandler(WindowEventHandler handler) { _moveHandlers.Add(handler); }

		public void RemoveMoveHandler(WindowEventHandler handler) { _moveHandlers.Remove(handler); }

		public void AddDestroyHandler(WindowEventHandler handler) { _destroyHandlers.Add(handler); }

		public void RemoveDestroyHandler(WindowEventHandler handler) { _destroyHandlers.Remove(handler); }

		public void Dispose()
		{
			StopHook();
		}

		private void OnWinEvent(IntPtr hook, uint eventType, IntPtr hwnd, int idObject, int idChild, uint eventThread, uint eventTime)
		{
			List<WindowEventHandler> handlers;
			if (eventType == EVENT_SYSTEM_FOREGROUND) handlers = _focusHandlers;
			// Moves and destructions count only for a window itself, not for its parts.
			else if (idObject != Win32Api.OBJID_WINDOW || idChild != Win32Api.CHILDID_SELF) return;
			else handlers = eventType == EVENT_OBJECT_LOCATIONCHANGE ? _moveHandlers : _destroyHandlers;
			// A copy, since a handler may add or remove handlers.
			foreach (WindowEventHandler handler in handlers.ToArray()) handler(hwnd);
		}
	}
}
