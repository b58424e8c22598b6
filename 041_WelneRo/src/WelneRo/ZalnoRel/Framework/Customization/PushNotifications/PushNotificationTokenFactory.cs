/*
 * Turns a raw push token string into a PushNotificationToken marked as a Firebase Cloud Messaging
 * token.
 */
using System;
using WelneRo.Framework.PushNotifications;

namespace WelneRo.ZalnoRel.Framework.Customization.PushNotifications
{
    public sealed class PushNotificationTokenFactory : IPushNotificationTokenFactory
    {
        public PushNotificationToken Create(string token)
        {
            // Only null is rejected, so an empty string is passed through unchanged.
            if (token == null)
                throw new ArgumentNullException(nameof(token));

            return PushNotificationToken.FromFirebaseCloudMessagingToken(token);
        }
    }
}
