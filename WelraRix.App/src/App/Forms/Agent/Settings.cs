using System.Configuration;

namespace WelraRix.App.Properties
{
    /// <summary>
    /// The client's user settings (kept per user by the settings provider).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>The product last saved on the pricing screen, shown again when it opens.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LastSavedPriceProdID
        {
            get { return (string)this["LastSavedPriceProdID"]; }
            set { this["LastSavedPriceProdID"] = value; }
        }
    }
}
