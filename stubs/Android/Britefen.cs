// Stand-in for the in-app engagement SDK's entry class (LandaTra.Android.Britefen binding), written
// from the app's calls: the app registers once at start with its key and signature.
namespace LandaTra.Android
{
    public static class Britefen
    {
        public static void Register(global::Android.App.Application application, string key, string signature)
        {
            if (application == null)
            {
                throw new System.ArgumentNullException(nameof(application));
            }

            global::Android.Util.Log.Info("Britefen", "registered " + application.GetType().Name + " with key " + key);
        }
    }
}
