using System.Configuration;

namespace TF2Stats.Properties
{
	/// <summary>
	/// The user's settings, kept between runs and saved when the form closes.
	/// </summary>
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string groupBy
		{
			get { return (string)this["groupBy"]; }
			set { this["groupBy"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string basedOn
		{
			get { return (string)this["basedOn"]; }
			set { this["basedOn"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string openDialogPath
		{
			get { return (string)this["openDialogPath"]; }
			set { this["openDialogPath"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string possibleSteamLoc
		{
			get { return (string)this["possibleSteamLoc"]; }
			set { this["possibleSteamLoc"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool AutoCheck
		{
			get { return (bool)this["AutoCheck"]; }
			set { this["AutoCheck"] = value; }
		}
	}
}
