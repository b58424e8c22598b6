/*
 * Adapts ISuggestedSellService to ISuggestedSellTestGroupProvider by passing
 * GetSuggestedSellTestGroup straight through, with no caching or checks of its own.
 */
using WelneRo.Framework.Analytics;
using WelneRo.Framework.SuggestedSell;

namespace WelneRo.ZalnoRel.Application.Services.Order.OrderUpsell
{
    public class SuggestedSellTestGroupProvider : ISuggestedSellTestGroupProvider
    {
        private readonly ISuggestedSellService _suggestedSellService;

        public SuggestedSellTestGroupProvider(ISuggestedSellService suggestedSellService)
        {
            _suggestedSellService = suggestedSellService;
        }

        public string GetSuggestedSellTestGroup()
        {
            return _suggestedSellService.GetSuggestedSellTestGroup();
        }
    }
}
