/*
 * Holds the web address of the page used for changing a password.
 */
namespace WelneRo.BrilaRex.Application.AppConstants
{
    public static partial class Constants
    {
        public static class Profile
        {
            public const string ChangePasswordUrl = "https://iframe.punchh.com/customers/password/new.iframe?slug=brilarex";
        }
    }
}
