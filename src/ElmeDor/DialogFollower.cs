using System;
using System.Windows;

namespace ElmeDor
{
	/// <summary>
	/// Places the connector over one dialog at once and again each time WindowHub reports that the
	/// dialog moved, until it is disposed.
	/// </summary>
	internal sealed class DialogFollower : IDisposable
	{
		private readonly IntPtr _selfHwnd;
		private readonly Window _window;
		private readonly IntPtr _dialogHwnd;

		public DialogFollower(IntPtr selfHwnd, Window window, WindowInfo dialog)
		{
			_selfHwnd = selfHwnd;
			_window = window;
			_dialogHwnd = dialog.GetHandle();
			UiDispatcher.PlaceWindowOverDialog(_selfHwnd, _window, _dialogHwnd);
			WindowHub.Instance.AddMoveHandler(OnWindowMoved);
		}

		private void OnWindowMoved(IntPtr hwnd)
		{
			if (hwnd == _dialogHwnd) UiDispatcher.PlaceWindowOverDialog(_selfHwnd, _window, _dialogHwnd);
		}

		public void Dispose()
		{
			WindowHub.Instance.RemoveMoveHandler(OnWindowMoved);
		}
	}
}
