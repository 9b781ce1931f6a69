using System.Configuration;

namespace AbAlarm.Properties
{
    /// <summary>
    /// The program's settings, kept in AbAlarm.exe.config so that a user can change them.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return defaultInstance; } }

        [ApplicationScopedSetting, DefaultSettingValue("http://de.vendor.example/buy/go.php?t=50")]
        public string BuyLink_de { get { return (string)this["BuyLink_de"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("http://www.vendor.example/buy/go.php?t=51")]
        public string BuyLink_en { get { return (string)this["BuyLink_en"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("abalarm")]
        public string Affiliate { get { return (string)this["Affiliate"]; } }

        /// <summary>Where the update check reads the newest major version.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("http://www.vendor.example/update/abalarm.txt")]
        public string UpdateAddress { get { return (string)this["UpdateAddress"]; } }

        /// <summary>How many soft ads there are; there is no ad server, so none.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("0")]
        public int SoftAds { get { return (int)this["SoftAds"]; } }
    }
}
