/*
 * Holds one contact's settings for the APF API as plain auto-properties: login credentials and
 * site code, the base and club-login URLs, a test-mode switch with extra credentials, and a cached
 * access token with its creation time. The attributes only label and group these values for a
 * property-grid editor.
 */
using System;
using System.ComponentModel;

namespace WelraRix.Server.Database.Settings
{
    public class Setting_Contact
    {
        /// <summary>
        /// Hidden from the editor but still public and settable, so other code can fill it in.
        /// </summary>
        [Browsable(false)]
        public int Fk_Contact { get; set; }

        /// <summary>
        /// Shared category name applied to all ten APF properties, so they appear as one group.
        /// </summary>
        private const string Category_APF = "Australian Parachute Federation";

        [Category(Category_APF)]
        [DisplayName("API Username")]
        [Description("The user name for the APF api")]
        public string APFUsername { get; set; }

        [Category(Category_APF)]
        [DisplayName("API password")]
        [Description("The password for the APF api")]
        public string APFPassword { get; set; }

        [Category(Category_APF)]
        [DisplayName("API Site Code")]
        [Description("The site code for the APF api")]
        public string APFSiteCode { get; set; }

        [Category(Category_APF)]
        [DisplayName("Access token")]
        [Description("The access code returned from the APF api that is needed for other calls")]
        public string APFAccessToken { get; set; }

        /// <summary>
        /// Nullable so that null can mean no token has been recorded; kept beside APFAccessToken so
        /// the pair can be checked together.
        /// </summary>
        [Category(Category_APF)]
        [DisplayName("Token creation date")]
        [Description("The date that the access token was created")]
        public DateTime? APFAccessTokenCreated { get; set; }

        [Category(Category_APF)]
        [DisplayName("Base URL")]
        [Description("Base URL for the API")]
        public string APFUrl { get; set; }

        [Category(Category_APF)]
        [DisplayName("Test mode")]
        [Description("Use additional test credentials")]
        public bool APFInTestMode { get; set; }

        [Category(Category_APF)]
        [DisplayName("Club login")]
        [Description("URL for club login")]
        public string APFClubLoginUrl { get; set; }

        [Category(Category_APF)]
        [DisplayName("Test mode username")]
        [Description("Username to be used in addition to API Username")]
        public string APFTestModeUserName { get; set; }

        [Category(Category_APF)]
        [DisplayName("Test mode password")]
        [Description("Password to be used in addition to API Username")]
        public string APFTestModePassword { get; set; }

    }
}
