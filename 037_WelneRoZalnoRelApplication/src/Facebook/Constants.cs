namespace WelneRo.ZalnoRel.Application.Facebook
{
    /// <summary>
    /// Facebook sign-in settings; the app reads only the user's id and access token, so it asks for
    /// the basic profile permission alone.
    /// </summary>
    public static class Constants
    {
        public static readonly string[] RequiredPermissions = { "public_profile" };
    }
}
