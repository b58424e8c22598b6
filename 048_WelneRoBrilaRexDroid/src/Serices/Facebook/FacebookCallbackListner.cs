/*
 * Forwards the Facebook SDK's login callbacks to an IFacebookAuthenticationResultsHandler that is
 * held only through a weak reference. Because of this, the listener registered with the SDK does
 * not keep the handler alive. Once the handler has been collected, every callback does nothing.
 */
using System;
using Java.Lang;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using Object = Java.Lang.Object;

namespace WelneRo.BrilaRex.Droid.Serices.Facebook
{
    public class FacebookCallbackListner : Object, IFacebookCallback {
    
        private readonly WeakReference<IFacebookAuthenticationResultsHandler> _weakReferenceHandler;
        
        public FacebookCallbackListner(IFacebookAuthenticationResultsHandler resultsHandler)
        {
            _weakReferenceHandler = new WeakReference<IFacebookAuthenticationResultsHandler>(resultsHandler);
        }
        
        public void OnCancel()
        {
            if (_weakReferenceHandler.TryGetTarget(out var resultsHandler))
            {
                resultsHandler.OnCancel();
            }
        }

        public void OnError(FacebookException error)
        {
            if (_weakReferenceHandler.TryGetTarget(out var resultsHandler))
            {
                resultsHandler.OnError(error);
            }
        }

        public void OnSuccess(Object result)
        {
            if (_weakReferenceHandler.TryGetTarget(out var resultsHandler))
            {
                // A success whose result is not a LoginResult reaches the handler as a cancel, not
                // as a success.
                if (result is LoginResult loginResult)
                {
                    resultsHandler.OnSuccess(loginResult);
                }
                else
                {
                    resultsHandler.OnCancel();
                }
            }
        }
    }
}
