using Xamarin.Facebook;
using Xamarin.Facebook.Login;

namespace WelneRo.ZalnoRel.Droid.Serices.Facebook
{
    /// <summary>
    /// Provides methods to handle result of authentication via Facebook. 
    /// </summary>
    public interface IFacebookAuthenticationResultsHandler
    {
        /// <summary>
        /// Handles the successful authentication via Facebook.
        /// </summary>
        /// <param name="result">The facebook result.</param>
        void OnSuccess(LoginResult result);

        /// <summary>
        /// Handles the error authentication via Facebook.
        /// </summary>
        /// <param name="exception">The facebook exception.</param>
        void OnError(FacebookException exception);

        /// <summary>
        /// Handles the canceling of authentication via Facebook.
        /// </summary>
        void OnCancel();
    }
}
