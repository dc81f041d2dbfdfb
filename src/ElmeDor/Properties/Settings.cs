using System.Configuration;

namespace ElmeDor.Properties
{
	/// <summary>
	/// The user's settings, kept by the default settings provider in the user's profile once saved.
	/// </summary>
	internal sealed class Settings : ApplicationSettingsBase
	{
		public static Settings Default { get; } = (Settings)Synchronized(new Settings());

		/// <summary>
		/// Polling the foreground window once a second replaces the focus hook.
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool UsePolling
		{
			get { return (bool)this["UsePolling"]; }
			set { this["UsePolling"] = value; }
		}

		/// <summary>
		/// The connector is owned by the dialog and moves with it.
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool FollowDialog
		{
			get { return (bool)this["FollowDialog"]; }
			set { this["FollowDialog"] = value; }
		}
	}
}
