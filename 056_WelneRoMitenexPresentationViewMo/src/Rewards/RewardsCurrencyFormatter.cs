/*
 * Adapts the framework's reward cost formatting contract to the shared price formatter, so reward
 * costs are shown as prices.
 */
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Presentation.Views.Rewards;

namespace WelneRo.Mitenex.Presentation.ViewModels.Rewards
{
    public class RewardsCurrencyFormatter : IRewardCostFormatter
    {
        #region IRewardCostFormatter Implementation
        public string Format(double cost)
        {
            return PriceFormatter.FormatPrice(cost);
        }
        #endregion
    }
}
