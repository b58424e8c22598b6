namespace WelneRo.ZalnoRel.Application.Services.User.GiftCard
{
    /// <summary>
    /// Constants to work with Gift Card
    /// </summary>
    public static class GiftCardConstants
    {
        /// <summary>
        /// Default Gift Card Storage key.
        /// </summary>
        public const string DefaultGiftCardStorageKey = "DefaultGiftCard";
    }
}
