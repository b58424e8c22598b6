// Stand-in for Facebook sign-in (Xamarin.Facebook, Xamarin.Facebook.Login): the members the project
// calls. There is no Facebook here: a log-in request is recorded and answered as a person closing the
// sign-in screen would (a canceled result to the activity, which its callback manager turns into the
// callbacks' OnCancel); there is no current access token unless one is set.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Xamarin.Facebook
{
    public class FacebookException : Java.Lang.Exception
    {
        public FacebookException() { }
        public FacebookException(string message) : base(message) { }
    }

    /// <summary>The token of the signed-in user; none until something sets <see cref="CurrentAccessToken"/>.</summary>
    public class AccessToken : Java.Lang.Object
    {
        public AccessToken(string token, string userId, bool isExpired) { Token = token; UserId = userId; IsExpired = isExpired; }

        public static AccessToken CurrentAccessToken { get; set; }
        public string Token { get; }
        public string UserId { get; }
        public bool IsExpired { get; }
    }

    public interface IFacebookCallback : IJavaObject
    {
        void OnCancel();
        void OnError(FacebookException error);
        void OnSuccess(Java.Lang.Object result);
    }

    /// <summary>Carries activity results to the callbacks registered with it; it records each result it is handed.</summary>
    public interface ICallbackManager : IJavaObject
    {
        bool OnActivityResult(int requestCode, int resultCode, Intent data);
    }

    public static class CallbackManagerFactory
    {
        public static ICallbackManager Create() => new CallbackManager();

        sealed class CallbackManager : Java.Lang.Object, ICallbackManager
        {
            public List<(int RequestCode, int ResultCode, Intent Data)> Results { get; } = new List<(int, int, Intent)>();

            /// <summary>A canceled log-in result (request code 0xface) goes to the callbacks registered with this manager.</summary>
            public bool OnActivityResult(int requestCode, int resultCode, Intent data)
            {
                Results.Add((requestCode, resultCode, data));
                if (requestCode != Login.LoginManager.RequestCode || resultCode != (int)Result.Canceled)
                    return false;
                foreach (var (_, callback) in Login.LoginManager.Instance.Callbacks.Where(c => c.CallbackManager == this).ToArray())
                    callback.OnCancel();
                return true;
            }
        }
    }
}

namespace Xamarin.Facebook.Login
{
    public class LoginResult : Java.Lang.Object
    {
        public LoginResult(AccessToken accessToken) { AccessToken = accessToken; }
        public AccessToken AccessToken { get; }
    }

    /// <summary>Records the callbacks registered and the log-in requests made; log-out clears the current token.</summary>
    public class LoginManager : Java.Lang.Object
    {
        public static LoginManager Instance { get; } = new LoginManager();

        public List<(ICallbackManager CallbackManager, IFacebookCallback Callback)> Callbacks { get; } = new List<(ICallbackManager, IFacebookCallback)>();
        public List<(Activity Activity, IEnumerable<string> Permissions)> LogInRequests { get; } = new List<(Activity, IEnumerable<string>)>();

        public void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback callback) => Callbacks.Add((callbackManager, callback));

        /// <summary>The request code the sign-in screen's result comes back under.</summary>
        internal const int RequestCode = 0xface;

        /// <summary>Recorded; the sign-in screen is closed at once, so the activity gets a canceled result.</summary>
        public void LogInWithReadPermissions(Activity activity, IEnumerable<string> permissions)
        {
            LogInRequests.Add((activity, permissions));
            ActivityHost.Post(() => activity.PerformActivityResult(RequestCode, Result.Canceled, null));
        }

        public void LogOut() => AccessToken.CurrentAccessToken = null;
    }
}
