namespace WelneRo.ZalnoRel.Application.Session
{
    /// <summary>
    /// Session storage keys
    /// </summary>
    public static class SessionStorageKey
    {
        /// <summary>
        /// Session info
        /// </summary>
        public const string SessionInfo = "SessionInfo";
    }
}
