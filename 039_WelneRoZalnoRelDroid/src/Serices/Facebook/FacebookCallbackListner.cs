/*
 * Bridges the Facebook SDK login callback to an IFacebookAuthenticationResultsHandler. The handler
 * is held only through a weak reference, so this listener does not keep it alive. Each callback
 * forwards only while the handler still exists; otherwise the event is silently dropped.
 */
using System;
using Android.Util;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;

namespace WelneRo.ZalnoRel.Droid.Serices.Facebook
{
    public class FacebookCallbackListner : Java.Lang.Object, IFacebookCallback
    {
        private readonly WeakReference<IFacebookAuthenticationResultsHandler> _weakReferenceHandler;

        public FacebookCallbackListner(IFacebookAuthenticationResultsHandler resultsHandler)
        {
            // The SDK may keep this listener longer than the handler lives, which is why no strong
            // reference is held.
            _weakReferenceHandler = new WeakReference<IFacebookAuthenticationResultsHandler>(resultsHandler);
        }

        #region IFacebookCallback implementation

        public void OnCancel()
        {
            
            if (_weakReferenceHandler.TryGetTarget(out IFacebookAuthenticationResultsHandler handler))
                handler.OnCancel();
        }

        public void OnError(FacebookException error)
        {
            if (_weakReferenceHandler.TryGetTarget(out IFacebookAuthenticationResultsHandler handler))
                handler.OnError(error);
        }

        public void OnSuccess(Java.Lang.Object result)
        {
            
            if (_weakReferenceHandler.TryGetTarget(out IFacebookAuthenticationResultsHandler handler))
            {
                // A success whose result is not a LoginResult is reported to the handler as a
                // cancellation rather than an error.
                if (result is LoginResult loginResult)
                {
                    handler.OnSuccess(loginResult);
                }
                else
                {
                    handler.OnCancel();
                }
            }
        }
        #endregion
    }
}
