/*
 * Returns the suggested-sell test group as a string. It casts the service's test group to
 * SafeString and returns that value's Id.
 */
using WelneRo.Framework.Analytics;
using WelneRo.Framework.SuggestedSell;

namespace WelneRo.Framework.Ordering.Upsells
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
            return ((SafeString)_suggestedSellService.GetTestGroup()).Id;
        }
    }
}
