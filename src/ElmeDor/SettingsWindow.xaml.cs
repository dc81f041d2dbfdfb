using ElmeDor.Properties;
using System.Windows;

namespace ElmeDor
{
	/// <summary>
	/// A box for each setting. Cancel (IsCancel) closes it and changes nothing.
	/// </summary>
	public partial class SettingsWindow : Window
	{
		public SettingsWindow()
		{
			InitializeComponent();
			UsePollingBox.IsChecked = Settings.Default.UsePolling;
			FollowDialogBox.IsChecked = Settings.Default.FollowDialog;
		}

		/// <summary>
		/// Writes the boxes into the settings but does not save them: MainWindow saves, then switches
		/// between the focus hook and polling.
		/// </summary>
		private void OK_Click(object sender, RoutedEventArgs e)
		{
			Settings.Default.UsePolling = UsePollingBox.IsChecked == true;
			Settings.Default.FollowDialog = FollowDialogBox.IsChecked == true;
			DialogResult = true;
		}
	}
}
