/*
 * An immutable name and parameters pair that event models build for Firebase logging. The
 * constructor rejects bad input, so AppAnalytics can pass Name and Params to LogEvent without
 * checking them again.
 */
using System;

#nullable disable

namespace WelneRo.Framework.Analytics.Firebase
{
    internal sealed class FirebaseAnalyticsEvent : IFirebaseAnalyticsEvent
    {
        public FirebaseAnalyticsEvent(string eventName, IFirebaseAnalyticsEventParams eventParams)
        {
            // A null name throws ArgumentNullException, while "" or "  " throws ArgumentException.
            if (eventName == null)
            {
                throw new ArgumentNullException(nameof(eventName));
            }

            if (string.IsNullOrWhiteSpace(eventName))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(eventName));
            }

            if (eventParams == null)
            {
                throw new ArgumentNullException(nameof(eventParams));
            }

            Name = eventName;
            Params = eventParams;
        }

        public string Name { get; }

        public IFirebaseAnalyticsEventParams Params { get; }
    }
}
