/*
 * Named Firebase event parameters that hold ints, doubles, strings or nested parameter lists;
 * ToNative converts them to the platform's own object.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Analytics.Firebase
{
    public interface IFirebaseAnalyticsEventParams
    {
        void Set(string key, int value);

        void Set(string key, double value);

        void Set(string key, string value);

        void Set(string key, IEnumerable<IFirebaseAnalyticsEventParams> value);

        object ToNative();
    }
}
