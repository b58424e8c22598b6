namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Provides the symbolic constants of the unit mode type.
    /// </summary>
    public static class UnitMode
    {
        /// <summary>
        /// Gets the <c>Metric</c> unit mode constant.
        /// </summary>
        public const string Metric = @"Metric";

        /// <summary>
        /// Gets the <c>Imperial</c> unit mode constant.
        /// </summary>
        public const string Imperial = @"Imperial";
    }
}
