/*
 * Carries the credentials and profile for registration, fixed by the constructor, plus a free-form
 * string dictionary of extra values. It also carries the device id and notification tokens
 * inherited from UserClaimsBase.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Core.Services.Authentication.SignUp
{
    public class SignUpParametersBase : UserClaimsBase
    {
        private IDictionary<string, string> _additionalInfo;

        /// <summary>
        /// Device id and both notification tokens default to null and go to the inherited settable
        /// properties; SignUpServiceBase later replaces DeviceId with the device GUID.
        /// </summary>
        public SignUpParametersBase(string email, string password, UserInfo userInfo, NotificationPreferencesInfo notificationPreferencesInfo, string deviceId = null, string googleNotificationToken = null, string appleNotificationToken = null)
        {
            Email = email;
            Password = password;
            UserInfo = userInfo;
            NotificationPreferencesInfo = notificationPreferencesInfo;
            DeviceId = deviceId;
            GoogleNotificationToken = googleNotificationToken;
            AppleNotificationToken = appleNotificationToken;
        }

        public string Email { get; private set; }

        public string Password { get; private set; }

        public UserInfo UserInfo { get; private set; }

        public NotificationPreferencesInfo NotificationPreferencesInfo { get; private set; }

        /// <summary>
        /// Created empty on first read; assigning null makes the next read create a new empty
        /// dictionary.
        /// </summary>
        public IDictionary<string, string> AdditionalInfo
        {
            get { return _additionalInfo ?? (_additionalInfo = new Dictionary<string, string>()); }
            set { _additionalInfo = value; }
        }
    }
}
