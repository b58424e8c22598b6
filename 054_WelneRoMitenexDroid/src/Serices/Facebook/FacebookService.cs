/*
 * Wraps Facebook SDK login behind IFacebookService and turns its callback-based result into a
 * Task<bool>. An activity must call SetCurrentContext before LoginAsync and forward its
 * OnActivityResult here. Results flow through the shared callback manager to
 * FacebookCallbackListner, which calls the explicit handler methods that complete the pending
 * TaskCompletionSource.
 */
using Android.App;
using Android.Content;
using AndroidX.AppCompat.App;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Facebook;
using Java.Interop;
using System;
using System.Threading.Tasks;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;

namespace WelneRo.Mitenex.Droid.Serices.Facebook
{
    public class FacebookService : IFacebookAuthenticationResultsHandler, IFacebookService
    {

        /// <summary>
        /// Request code that OnActivityResult accepts. Results with any other code are not passed
        /// to the callback manager.
        /// </summary>
        const int LoginCode = 0xface;

        /// <summary>
        /// Static, so one callback manager is shared by every FacebookService instance and by the
        /// static OnActivityResult. It is created once, by the first constructor call.
        /// </summary>
        static ICallbackManager _callbackManager;

        /// <summary>
        /// Held weakly so the service does not keep a destroyed activity alive. Once the activity
        /// is collected, LoginAsync cannot start a login.
        /// </summary>
        static WeakReference<AppCompatActivity> _contextWeakReference;
        
        private TaskCompletionSource<bool> _loginTaskCompletionSource;
        
        public FacebookService()
        {
            // Each instance registers its own listener with the LoginManager, and that listener
            // refers back to this service only weakly.
            var resultsCallbackListner = new FacebookCallbackListner(this);

            _callbackManager = _callbackManager ?? (_callbackManager = CallbackManagerFactory.Create());

            LoginManager.Instance.RegisterCallback(_callbackManager, resultsCallbackListner);
            
        }

        public static AppCompatActivity CurrentContext => _contextWeakReference?.GetTarget();

        public FacebookUser User
        {
            get
            {
                FacebookUser user = null;
                
                if (IsLoggedIn())
                {
                    // Built from the SDK's current access token, so it reflects the latest login.
                    // The property returns null when logged out or when the token has expired.
                    user = new FacebookUser(AccessToken.CurrentAccessToken.UserId, AccessToken.CurrentAccessToken.Token);
                }

                return user;
            }
        }
        
        public static void SetCurrentContext(AppCompatActivity activity)
        {
            _contextWeakReference = new WeakReference<AppCompatActivity>(activity);
        }
        
        public static void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode != LoginCode)
            {
                return;
            }
            
            _callbackManager.OnActivityResult(requestCode, (int)resultCode, data);
        }

        public bool IsLoggedIn()
        {
            var accessToken = AccessToken.CurrentAccessToken;

            return accessToken != null && !accessToken.IsExpired;
        }
        
        /// <summary>
        /// Every call replaces any pending completion source with a fresh one. If already logged
        /// in, the returned task is already true. Otherwise it stays pending until OnCancel,
        /// OnError or OnSuccess completes it, which relies on the activity forwarding its result.
        /// </summary>
        public Task<bool> LoginAsync()
        {
            _loginTaskCompletionSource = _loginTaskCompletionSource = new TaskCompletionSource<bool>();
            
            if (!IsLoggedIn() && _contextWeakReference.TryGetTarget(out var context))
            {
                LoginManager.Instance.LogInWithReadPermissions(context, FacebookConstants.RequiredPermissions);
            }
            
            if (IsLoggedIn())
            {
                _loginTaskCompletionSource.TrySetResult(true);
            }
            
            return _loginTaskCompletionSource.Task;
        }

        public Task LogoutAsync()
        {
            LoginManager.Instance.LogOut();

            return Task.CompletedTask;
        }
        
        void IFacebookAuthenticationResultsHandler.OnCancel()
        {
            // TrySetResult does not throw if the task is already complete. Clearing the source
            // afterwards keeps a late callback from touching a later login.
            _loginTaskCompletionSource?.TrySetResult(false);
            
            _loginTaskCompletionSource = null;
        }

        void IFacebookAuthenticationResultsHandler.OnError(FacebookException exception)
        {
            _loginTaskCompletionSource?.TrySetException(exception);
            
            _loginTaskCompletionSource = null;
        }

        void IFacebookAuthenticationResultsHandler.OnSuccess(LoginResult result)
        {
            // A null result completes the task with false rather than true.
            _loginTaskCompletionSource?.TrySetResult(result != null);
            
            _loginTaskCompletionSource = null;
        }
    }
}
