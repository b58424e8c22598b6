namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Defines the Time Mode constants.
    /// </summary>
    public static class TimeMode
    {
        /// <summary>
        /// Time Mode: <c>ASAP</c>.
        /// </summary>
        public const string Asap = @"Asap";

        /// <summary>
        /// Time Mode: <c>Advance</c>.
        /// </summary>
        public const string Advance = @"Advance";

        /// <summary>
        /// Time Mode: <c>Manual Fire</c>.
        /// </summary>
        public const string ManualFire = @"ManualFire";
    }
}
