using System.Configuration;

namespace OLMConverterWizard.Properties
{
	internal sealed class Settings : ApplicationSettingsBase
	{
		public static Settings Default { get; } = (Settings)Synchronized(new Settings());

		[ApplicationScopedSetting]
		[DefaultSettingValue("https://login.microsoftonline.com/organizations/")]
		public string Authority => (string)this["Authority"];

		[ApplicationScopedSetting]
		[DefaultSettingValue("")]
		public string ClientId => (string)this["ClientId"];

		[ApplicationScopedSetting]
		[DefaultSettingValue("https://outlook.office365.com/EWS/Exchange.asmx")]
		public string EwsUrl => (string)this["EwsUrl"];
	}
}
