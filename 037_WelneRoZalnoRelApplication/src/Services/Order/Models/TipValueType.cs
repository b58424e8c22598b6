namespace WelneRo.ZalnoRel.Application.Services.Order.Models
{
    /// <summary>
    /// Tip value (percent / dollars) type.
    /// </summary>
    public enum TipValueType
    {
        /// <summary>
        /// Dollars
        /// </summary>
        Dollars,

        /// <summary>
        /// Percents
        /// </summary>
        Percent
    }
}
