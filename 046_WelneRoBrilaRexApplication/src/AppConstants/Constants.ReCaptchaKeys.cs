/*
 * Holds the Android reCAPTCHA site key as a compile-time constant.
 */
namespace WelneRo.BrilaRex.Application.AppConstants
{
    public static partial class Constants
    {
        public static class ReCaptchaKeys
        {
            public const string AndroidReCaptchaKey = "YOUR_RECAPTCHA_SITE_KEY";
        }
    }
}
