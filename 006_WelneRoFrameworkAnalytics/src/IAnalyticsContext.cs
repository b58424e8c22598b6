/*
 * What event models can ask of their surroundings while converting: brand, event context, user id
 * and guest status, session id and refresh, test group and async category lookup.
 */
using System.Threading.Tasks;
using WelneRo.Framework.Analytics.Session;

namespace WelneRo.Framework.Analytics
{
    public interface IAnalyticsContext
    {
        AnalyticsEventContext EventContext { get; }

        string BrandName { get; }

        Brand Brand { get; }

        bool IsGuestUser();

        long? GetUserId();

        string GetSessionId();

        bool UpdateSessionIfNeeded();

        string GetSuggestedSellTestGroup();

        Task<string> GetProductCategoryNameAsync(string productId);
    }
}
