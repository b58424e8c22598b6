namespace WelneRo.ZalnoRel.Application.Services.Order
{
    /// <summary>
    /// Tip Info
    /// </summary>
    public interface ITipInfo
    {
        /// <summary>
        /// Tip percent
        /// </summary>
        double? Percent { get; set; }

        /// <summary>
        /// Tip amount
        /// </summary>
        double? Amount { get; set; }
    }
}
