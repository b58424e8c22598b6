/*
 * Copies the ApnToken and GcmToken values from any IPushNotificationTokens into a new instance of
 * the implementing type named by T.
 */
using System;
using WelneRo.Framework.ApiClient.Platform.Api.Models;

namespace WelneRo.Framework.ApiClient.Platform.Api.Mappers
{
    public static class PushNotificationTokensMapper
    {
        public static T ToPlatform<T>(this IPushNotificationTokens tokens)
            where T : IPushNotificationTokens, new()
        {
            if (tokens == null) throw new ArgumentNullException(nameof(tokens));

            // T needs a public parameterless constructor, which the new() constraint enforces.
            return new T
            {
                ApnToken = tokens.ApnToken,
                GcmToken = tokens.GcmToken,
            };
        }
    }
}
