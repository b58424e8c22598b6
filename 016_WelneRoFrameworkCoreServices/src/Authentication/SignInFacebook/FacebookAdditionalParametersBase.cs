/*
 * Holds the extra Facebook sign-in inputs: a profile-update flag, the user's profile fields and
 * notification preferences, all fixed by the constructor, plus a free-form string dictionary for
 * extra values.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Core.Services.Authentication.SignInFacebook
{
    public class FacebookAdditionalParametersBase
    {
        private IDictionary<string, string> _additionalInfo;

        public FacebookAdditionalParametersBase(bool updateProfile, SocialSignInUserInfo userInfo, NotificationPreferencesInfo notificationPreferencesInfo)
        {
            UpdateProfile = updateProfile;
            UserInfo = userInfo;
            NotificationPreferencesInfo = notificationPreferencesInfo;
        }

        public bool UpdateProfile { get; private set; }

        public SocialSignInUserInfo UserInfo { get; private set; }

        public NotificationPreferencesInfo NotificationPreferencesInfo { get; private set; }

        /// <summary>
        /// Created empty on first read; assigning null makes the next read create a fresh empty
        /// dictionary, so readers never get null.
        /// </summary>
        public IDictionary<string, string> AdditionalInfo
        {
            get { return _additionalInfo ?? (_additionalInfo = new Dictionary<string, string>()); }
            set { _additionalInfo = value; }
        }
    }
}
