/*
 * Immutable bundle of an invite code, social profile fields and notification preferences, each set
 * once through the constructor.
 */
namespace WelneRo.Framework.Core.Services.Authentication
{
    public class SocialSignInParameters
    {
        public SocialSignInParameters(string inviteCode, SocialSignInUserInfo user, NotificationPreferencesInfo notificationPreferences)
        {
            InviteCode = inviteCode;
            User = user;
            NotificationPreferences = notificationPreferences;
        }

        public string InviteCode { get; }

        public SocialSignInUserInfo User { get; }

        public NotificationPreferencesInfo NotificationPreferences { get; }
    }
}
