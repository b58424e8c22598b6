/*
 * Receives the outcome of a Facebook login: a success with its LoginResult, an error, or a cancel.
 */
using Xamarin.Facebook;
using Xamarin.Facebook.Login;

namespace WelneRo.BrilaRex.Droid.Serices.Facebook
{
    public interface IFacebookAuthenticationResultsHandler
    {
        void OnSuccess(LoginResult result);
        void OnError(FacebookException exception);
        void OnCancel();
    }
}
