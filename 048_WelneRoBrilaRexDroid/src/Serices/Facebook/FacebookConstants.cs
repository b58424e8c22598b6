namespace WelneRo.BrilaRex.Droid.Serices.Facebook
{
    /// <summary>
    /// What the Facebook sign-in asks the user to share: the public profile (name) and the email
    /// address the account is made with.
    /// </summary>
    public static class FacebookConstants
    {
        public static readonly string[] RequiredPermissions = { "public_profile", "email" };
    }
}
