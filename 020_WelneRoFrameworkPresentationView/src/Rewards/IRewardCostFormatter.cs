namespace WelneRo.Framework.Presentation.Views.Rewards
{
    /// <summary>
    /// The <see cref="IRewardCostFormatter"/> format cost to amount in currency.
    /// </summary>
    public interface IRewardCostFormatter
    {
        /// <summary>
        /// Format cost by parts.
        /// </summary>
        /// <param name="cost">Reward cost.</param>
        /// <returns>Formatted cost.</returns>
        string Format(double cost);
    }
}
