namespace WelneRo.Framework.SuggestedSell.Legacy
{
    /// <summary>
    /// Define a service to provide a functionality for Suggested Sell module.
    /// </summary>
    public interface ISuggestedSellService
    {
        /// <summary>
        /// Retrieves a current test group of suggested sell from remote config.
        /// </summary>
        /// <returns>
        /// Current test group of suggested sell from remote config.
        /// </returns>
        SuggestedSellTestGroup GetTestGroup();
    }
}
