namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Defines the constants of Tips Type.
    /// </summary>
    public static class TipsType
    {
        /// <summary>
        /// Tips type <c>Dollars</c>.
        /// </summary>
        public const string Dollars = @"Dollars";

        /// <summary>
        /// Tips type <c>Percent</c>.
        /// </summary>
        public const string Percent = @"Percent";
    }
}
