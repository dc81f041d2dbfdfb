using System;
using System.Windows;
using System.Windows.Threading;

namespace ElmeDor
{
	/// <summary>
	/// Hands a focus event on to MainWindow.FocusWindow once the delay has passed with no newer one,
	/// on the thread that created it (the UI thread).
	/// </summary>
	internal sealed class Debouncer
	{
		private readonly DispatcherTimer _timer;
		private IntPtr _hwnd;
		private bool _resetInputLanguage;

		public Debouncer(TimeSpan delay)
		{
			_timer = new DispatcherTimer { Interval = delay };
			_timer.Tick += OnTick;
		}

		public void Trigger(IntPtr hwnd, bool resetInputLanguage)
		{
			_hwnd = hwnd;
			_resetInputLanguage = resetInputLanguage;
			_timer.Stop();
			_timer.Start();
		}

		private void OnTick(object sender, EventArgs e)
		{
			_timer.Stop();
			(Application.Current?.MainWindow as MainWindow)?.FocusWindow(_hwnd, _resetInputLanguage);
		}
	}
}
