using System;
using System.Windows;

namespace ElmeDor
{
	internal static class UiDispatcher
	{
		private const uint SWP_NOSIZE = 0x0001;
		private const uint SWP_NOZORDER = 0x0004;
		private const uint SWP_NOACTIVATE = 0x0010;

		/// <summary>
		/// Runs action on the application's dispatcher, directly when already on it. Does nothing when
		/// app is null, as it is while the program closes.
		/// </summary>
		public static void Invoke(Application app, Action action)
		{
			if (app == null) return;
			if (app.Dispatcher.CheckAccess()) action();
			else app.Dispatcher.Invoke(action);
		}

		/// <summary>
		/// Shows the window if it is hidden, then moves it without activating it so that it sits just
		/// above the dialog's top edge, right-aligned with it, or just inside that edge where the
		/// screen has no room above. All in pixels.
		/// </summary>
		public static void PlaceWindowOverDialog(IntPtr selfHwnd, Window window, IntPtr dialogHwnd)
		{
			if (!window.IsVisible)
			{
				window.Show();
				window.UpdateLayout();
			}
			if (!Win32Api.GetWindowRect(dialogHwnd, out RECT dialog) || !Win32Api.GetWindowRect(selfHwnd, out RECT self)) return;
			int top = dialog.Top - (self.Bottom - self.Top);
			if (top < System.Windows.Forms.Screen.FromHandle(dialogHwnd).WorkingArea.Top) top = dialog.Top;
			Win32Api.SetWindowPos(selfHwnd, IntPtr.Zero, dialog.Right - (self.Right - self.Left), top, 0, 0,
				SWP_NOSIZE | SWP_NOZORDER | SWP_NOACTIVATE);
		}
	}
}
