namespace WelneRo.Mitenex.Droid.Serices.Facebook
{
    public static class FacebookConstants
    {
        /// <summary>
        /// Read permissions asked for at sign-in: the public profile and the email address the
        /// account is matched on.
        /// </summary>
        public static readonly string[] RequiredPermissions = { "public_profile", "email" };
    }
}
