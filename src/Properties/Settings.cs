using System.Configuration;
using System.Net;

namespace TaskPoolTray.Properties
{
    /// <summary>
    /// The user's settings, kept per user by the settings provider.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        public const string listingLong = "long";
        public const string listingShort = "short";

        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("300000")]
        public int commentsThreadPeriod
        {
            get { return (int)this["commentsThreadPeriod"]; }
            set { this["commentsThreadPeriod"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("150000")]
        public int filtersThreadPeriod
        {
            get { return (int)this["filtersThreadPeriod"]; }
            set { this["filtersThreadPeriod"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("600")]
        public int popUpShowTime
        {
            get { return (int)this["popUpShowTime"]; }
            set { this["popUpShowTime"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(listingLong)]
        public string listing
        {
            get { return (string)this["listing"]; }
            set { this["listing"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool startOnStartup
        {
            get { return (bool)this["startOnStartup"]; }
            set { this["startOnStartup"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Tls12")]
        public SecurityProtocolType securityProtocol
        {
            get { return (SecurityProtocolType)this["securityProtocol"]; }
            set { this["securityProtocol"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string login
        {
            get { return (string)this["login"]; }
            set { this["login"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string password
        {
            get { return (string)this["password"]; }
            set { this["password"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool isPasswordEncoded
        {
            get { return (bool)this["isPasswordEncoded"]; }
            set { this["isPasswordEncoded"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool customerCodeFromServer
        {
            get { return (bool)this["customerCodeFromServer"]; }
            set { this["customerCodeFromServer"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string customerCode
        {
            get { return (string)this["customerCode"]; }
            set { this["customerCode"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string taskpoolUrl
        {
            get { return (string)this["taskpoolUrl"]; }
            set { this["taskpoolUrl"] = value; }
        }

        /// <summary>
        /// Kept as XML through FiltersCollection's own ReadXml and WriteXml.
        /// </summary>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<FiltersCollection><ArrayOfFilter /></FiltersCollection>")]
        public FiltersCollection filters
        {
            get { return (FiltersCollection)this["filters"]; }
            set { this["filters"] = value; }
        }
    }
}
