namespace WelneRo.Framework.User.Profile
{
    /// <summary>
    /// The part of the user's profile that is cached for the current user context.
    /// </summary>
    public class UserShortProfile
    {
        public long Id { get; set; }

        public string? FirstName { get; set; }

        public string? UserAsQrCode { get; set; }

        public Referral? Referral { get; set; }
    }
}
