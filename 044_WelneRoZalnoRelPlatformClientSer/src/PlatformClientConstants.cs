namespace WelneRo.ZalnoRel.Platform.Client.Services
{
    /// <summary>
    /// Fixed relative service paths and auth header names.
    /// </summary>
    public static class PlatformClientConstants
    {
        /// <summary>
        /// The users service path
        /// </summary>
        public const string UsersServicePath = "zalnorel/users";

        /// <summary>
        /// The locations service path
        /// </summary>
        public const string LocationsServicePath = "zalnorel/locations";

        /// <summary>
        /// The menu service path
        /// </summary>
        public const string MenuServicePath = "zalnorel/menus";

        /// <summary>
        /// The orders service path
        /// </summary>
        public const string OrdersServicePath = "zalnorel/orders";

        /// <summary>
        /// The profile service path
        /// </summary>
        public const string ProfileServicePath = "zalnorel/profiles";

        /// <summary>
        /// The recommendation service path
        /// </summary>
        public const string RecommendationServicePath = "zalnorel/recommendation";

        /// <summary>
        /// The bearer
        /// </summary>
        public const string Bearer = "Bearer";

        /// <summary>
        /// The authorization
        /// </summary>
        public const string Authorization = "Authorization";
    }
}
