using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using AndroidX.AppCompat.App;
using FlexiMvvm;
using WelneRo.ZalnoRel.Application.Facebook;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using static WelneRo.ZalnoRel.Application.Facebook.Constants;

namespace WelneRo.ZalnoRel.Droid.Serices.Facebook
{
    /// <summary>
    /// Facebook service.
    /// </summary>
    public class FacebookService : IFacebookAuthenticationResultsHandler, IFacebookService
    {
        /// <summary>
        /// Only results carrying this request code are forwarded to the callback manager; any other
        /// activity result is ignored by OnActivityResult.
        /// </summary>
        private const int LoginCode = 64206;

        /// <summary>
        /// Static and created once, so every FacebookService instance and the static
        /// OnActivityResult share the same callback manager.
        /// </summary>
        private static ICallbackManager _callbackManager;
        /// <summary>
        /// Held weakly so the service does not keep a finished activity alive; SetCurrentContext
        /// must run before LoginAsync, which dereferences this without a null check.
        /// </summary>
        private static WeakReference<AppCompatActivity> _contextWeakReference;
        private TaskCompletionSource<bool> _loginTaskCompletionSource;

        /// <summary>
        /// Initializes a new instance of the <see cref="FacebookService"/> class.
        /// </summary>
        public FacebookService()
        {
            // Each new instance registers its own listener on the shared LoginManager, so the most
            // recently constructed service receives the results.
            var callback = new FacebookCallbackListner(this);
            _callbackManager = _callbackManager ?? (_callbackManager = CallbackManagerFactory.Create());
            LoginManager.Instance.RegisterCallback(_callbackManager, callback);
        }

        /// <summary>
        /// The current android context.
        /// </summary>
        public static AppCompatActivity CurrentContext =>
            _contextWeakReference?.GetTarget();

        /// <summary>
        /// Gets the user currently active using the app.
        /// </summary>
        public FacebookUser User
        {
            get
            {
                FacebookUser user = null;
                // Null when there is no token or it has expired.
                if (IsLoggedIn())
                {
                    user = new FacebookUser(
                        AccessToken.CurrentAccessToken.UserId,
                        AccessToken.CurrentAccessToken.Token);
                }

                return user;
            }
        }

        /// <summary>
        /// Sets the android activity context.
        /// </summary>
        /// <param name="activity">The activity.</param>
        public static void SetCurrentContext(AppCompatActivity activity)
        {
            _contextWeakReference = new WeakReference<AppCompatActivity>(activity);
        }

        /// <summary>
        /// Called when acivity result.
        /// </summary>
        /// <param name="requestCode">The request code.</param>
        /// <param name="resultCode">The result code.</param>
        /// <param name="data">The data.</param>
        public static void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode != LoginCode)
            {
                return;
            }

            _callbackManager.OnActivityResult(requestCode, (int)resultCode, data);
        }

        /// <summary>
        /// Determines whether the current user logged in or not.
        /// </summary>
        /// <returns>
        ///   <c>True</c> if the user current logged but otherwise <c>false</c>.
        /// </returns>
        public bool IsLoggedIn()
        {
            var accessToken = AccessToken.CurrentAccessToken;
            return accessToken != null && !accessToken.IsExpired;
        }

        /// <summary>
        /// Performs the login async.
        /// </summary>
        public Task<bool> LoginAsync()
        {
            // Any earlier pending task is replaced and left incomplete, since callbacks only
            // complete the current source.
            _loginTaskCompletionSource = new TaskCompletionSource<bool>();

            AppCompatActivity activity;
            // If the activity has been collected, no login UI is shown and the returned task stays
            // pending until a callback arrives.
            if (!IsLoggedIn() && _contextWeakReference.TryGetTarget(out activity))
            {
                LoginManager.Instance.LogInWithReadPermissions(activity, RequiredPermissions);
            }

            // Covers an already valid token: the task completes immediately with true.
            if (IsLoggedIn())
            {
                _loginTaskCompletionSource.TrySetResult(true);
            }

            return _loginTaskCompletionSource.Task;
        }

        /// <summary>
        /// Performs the logout async.
        /// </summary>
        public Task LogoutAsync()
        {
            LoginManager.Instance.LogOut();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Called when the user cancelled the Facebook login flow.
        /// </summary>
        void IFacebookAuthenticationResultsHandler.OnCancel()
        {
            // Each handler clears the source after completing it, so a late or repeated callback
            // is ignored.
            _loginTaskCompletionSource?.TrySetResult(false);
            _loginTaskCompletionSource = null;
        }

        /// <summary>
        /// Called when facebook login flow throw an error.
        /// </summary>
        /// <param name="exception">The exception.</param>
        void IFacebookAuthenticationResultsHandler.OnError(FacebookException exception)
        {
            _loginTaskCompletionSource?.TrySetException(exception);
            _loginTaskCompletionSource = null;
        }

        /// <summary>
        /// Called when the user logged in with facebook.
        /// </summary>
        /// <param name="result">The result.</param>
        void IFacebookAuthenticationResultsHandler.OnSuccess(LoginResult result)
        {
            // A null result counts as a failed login rather than an error.
            _loginTaskCompletionSource?.TrySetResult(result != null);
            _loginTaskCompletionSource = null;
        }
    }
}
