/*
 * Declares a factory that turns a token string into a PushNotificationToken.
 */
using WelneRo.Framework.PushNotifications;

namespace WelneRo.ZalnoRel.Framework.Customization.PushNotifications
{
    public interface IPushNotificationTokenFactory
    {
        PushNotificationToken Create(string token);
    }
}
