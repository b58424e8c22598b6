namespace WelneRo.Framework.Infrastructure.PlatformInteractrions
{
    /// <summary>
    /// Navigation mode for maps application.
    /// </summary>
    public enum NavigationMode
    {
        /// <summary>
        /// No navigation.
        /// </summary>
        None = 0,

        /// <summary>
        /// Default navigation.
        /// </summary>
        Default = 1,

        /// <summary>
        /// Bicycling navigation.
        /// </summary>
        Bicycling = 2,

        /// <summary>
        /// Driving navigation.
        /// </summary>
        Driving = 3,

        /// <summary>
        /// Public transit navigation.
        /// </summary>
        Transit = 4,

        /// <summary>
        /// Walking navigation.
        /// </summary>
        Walking = 5,
    }
}
