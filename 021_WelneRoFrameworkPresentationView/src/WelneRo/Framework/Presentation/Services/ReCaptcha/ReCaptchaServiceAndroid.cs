/*
 * Holds a process-wide, settable reCAPTCHA tasks client that stays null until assigned.
 */
using Xamarin.Google.Android.Recaptcha;

namespace WelneRo.Framework.Presentation.Services.ReCaptcha
{
    public class ReCaptchaServiceAndroid
    {
        public static IRecaptchaTasksClient? RecaptchaTasksClient { get; set; } = null;
    }
}
