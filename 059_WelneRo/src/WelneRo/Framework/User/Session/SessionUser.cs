namespace WelneRo.Framework.User.Session
{
    /// <summary>
    /// The signed-in user as kept in the session.
    /// </summary>
    public class SessionUser
    {
        public SessionUser(long id, string appleUserId, string firstName, string userAsQrCode, Referral referral)
        {
            Id = id;
            AppleUserId = appleUserId;
            FirstName = firstName;
            UserAsQrCode = userAsQrCode;
            Referral = referral;
        }

        public long Id { get; }

        public string AppleUserId { get; }

        public string FirstName { get; }

        public string UserAsQrCode { get; }

        public Referral Referral { get; }

        /// <summary>
        /// The user signed in with Apple when the account carries an Apple user id.
        /// </summary>
        public bool IsSignedInByApple => !string.IsNullOrEmpty(AppleUserId);
    }
}
