/*
 * Holds the APN and GCM push tokens. The constructor passes each argument through SelfOrEmpty
 * before storing it, while the setters assign values directly without that step.
 */
using FlexiMvvm;

namespace WelneRo.Framework.ApiClient.Platform.Api.Models
{
    public sealed class PushNotificationTokens : IPushNotificationTokens
    {
        public PushNotificationTokens(string apnToken, string gcmToken)
        {
            ApnToken = apnToken.SelfOrEmpty();
            GcmToken = gcmToken.SelfOrEmpty();
        }

        public string ApnToken { get; set; }

        public string GcmToken { get; set; }
    }
}
