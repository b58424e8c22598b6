/*
 * Base for credential types: device id and push-notification tokens, all publicly settable.
 */
namespace WelneRo.Framework.Core.Services.Authentication
{
    public abstract class UserClaimsBase
    {
        public string DeviceId { get; set; }

        public string GoogleNotificationToken { get; set; }

        public string AppleNotificationToken { get; set; }
    }
}
