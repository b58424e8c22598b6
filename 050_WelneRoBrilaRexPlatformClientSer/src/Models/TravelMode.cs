namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Provides symbolic constants to define the travel mode types.
    /// </summary>
    public static class TravelMode
    {
        /// <summary>
        /// Gets the <c>Driving</c> travel mode constant.
        /// </summary>
        public const string Driving = @"Driving";

        /// <summary>
        /// Gets the <c>Walking</c> travel mode constant.
        /// </summary>
        public const string Walking = @"Walking";

        /// <summary>
        /// Gets the <c>Bicycling</c> travel mode constant.
        /// </summary>
        public const string Bicycling = @"Bicycling";

        /// <summary>
        /// Gets the <c>Transit</c> travel mode constant.
        /// </summary>
        public const string Transit = @"Transit";
    }
}
