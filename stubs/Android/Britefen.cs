// Stand-in for the in-app engagement SDK's entry class (LandaTra.Android.Britefen binding), written
// from the app's calls: the app registers once at start, reports engagement events and keeps
// custom data about the person, which the SDK holds for targeting.
using System.Collections.Generic;

namespace LandaTra.Android
{
    public static class Britefen
    {
        static readonly Dictionary<string, object> customPersonData = new Dictionary<string, object>();

        public static void Register(global::Android.App.Application application, string key, string signature)
        {
            if (application == null)
            {
                throw new System.ArgumentNullException(nameof(application));
            }

            global::Android.Util.Log.Info("Britefen", "registered " + application.GetType().Name + " with key " + key);
        }

        public static bool Engage(global::Android.App.Activity activity, string eventName) => Engage(activity, eventName, null);

        public static bool Engage(global::Android.App.Activity activity, string eventName, IDictionary<string, Java.Lang.Object> customData)
        {
            global::Android.Util.Log.Info("Britefen", "engage " + eventName + (customData == null ? "" : " " + string.Join(",", customData.Keys)));
            return true;
        }

        public static void AddCustomPersonData(string key, string value) => customPersonData[key] = value;

        public static void AddCustomPersonData(string key, Java.Lang.Object value) => customPersonData[key] = value;

        public static void RemoveCustomPersonData(string key) => customPersonData.Remove(key);
    }
}
