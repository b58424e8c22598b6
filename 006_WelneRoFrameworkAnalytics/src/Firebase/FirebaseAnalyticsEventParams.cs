/*
 * Builds Firebase event parameters by writing each typed value straight into one bundle, and a
 * factory hands out fresh, empty instances. Nested sets convert through their own ToNative, so a
 * tree of parameter sets becomes nested bundles.
 */
using System.Collections.Generic;
using System.Linq;
using Android.OS;

namespace WelneRo.Framework.Analytics.Firebase
{
    /// <summary>
    /// Event parameters kept in a native bundle; nested parameter sets become a bundle array.
    /// </summary>
    public sealed class FirebaseAnalyticsEventParams : IFirebaseAnalyticsEventParams
    {
        /// <summary>
        /// Writing the same key again replaces the earlier value, because a Bundle keeps one value
        /// per key.
        /// </summary>
        private readonly Bundle _bundle = new Bundle();

        public void Set(string key, int value)
        {
            _bundle.PutInt(key, value);
        }

        public void Set(string key, double value)
        {
            _bundle.PutDouble(key, value);
        }

        public void Set(string key, string value)
        {
            _bundle.PutString(key, value);
        }

        public void Set(string key, IEnumerable<IFirebaseAnalyticsEventParams> value)
        {
            // Each nested set's ToNative result must be IParcelable or the cast throws. A null
            // sequence throws from Select.
            _bundle.PutParcelableArray(key, value.Select(eventParams => (IParcelable)eventParams.ToNative()).ToArray());
        }

        public object ToNative()
        {
            // Returns the live bundle itself, so later Set calls still change what was handed out.
            return _bundle;
        }
    }

    public sealed class FirebaseAnalyticsEventParamsFactory : IFirebaseAnalyticsEventParamsFactory
    {
        public IFirebaseAnalyticsEventParams Create()
        {
            return new FirebaseAnalyticsEventParams();
        }
    }
}
