/*
 * Combines the injected user-tracking, session, test-group and product-category providers into one
 * IAnalyticsContext. Event models query it while they are converted for each analytics backend.
 * The guest flag and the user id come from static FrameworkLogging state. The user id is only
 * passed on when the user-tracking service reports tracking as on. A single AnalyticsEventContext
 * lives for as long as the context does, and callers reset it before each conversion.
 */
using WelneRo.Framework.Analytics.Session;
using System;
using System.Threading.Tasks;

using FrameworkLogging = WelneRo.Framework.Logging.FrameworkLogging;

namespace WelneRo.Framework.Analytics
{
    internal sealed class AnalyticsContext : IAnalyticsContext
    {
        private readonly WelneRo.Framework.User.IUserTrackingService _userTrackingService;
        private readonly IProductCategoryNameProvider _productCategoryNameProvider;
        private readonly IAnalyticsSessionProvider _analyticsSessionProvider;
        private readonly ISuggestedSellTestGroupProvider _suggestedSellTestGroupProvider;

        /// <summary>
        /// Created once and shared by every event tracked through this context. AppAnalytics resets
        /// it before each backend conversion, so a flag set while building one event does not carry
        /// into the next.
        /// </summary>
        public AnalyticsEventContext EventContext { get; } = new AnalyticsEventContext();

        public AnalyticsContext(WelneRo.Framework.User.IUserTrackingService userTrackingService,
            IProductCategoryNameProvider productCategoryNameProvider,
            IAnalyticsSessionProvider analyticsSessionProvider,
            ISuggestedSellTestGroupProvider suggestedSellTestGroupProvider,
            Brand brand)
        {
            // Every dependency is required. A null fails here at construction instead of at the
            // first tracked event.
            _userTrackingService = userTrackingService ?? throw new ArgumentNullException(nameof(userTrackingService));
            _productCategoryNameProvider = productCategoryNameProvider ?? throw new ArgumentNullException(nameof(productCategoryNameProvider));
            _analyticsSessionProvider = analyticsSessionProvider ?? throw new ArgumentNullException(nameof(analyticsSessionProvider));
            _suggestedSellTestGroupProvider = suggestedSellTestGroupProvider ?? throw new ArgumentNullException(nameof(suggestedSellTestGroupProvider));
            Brand = brand;
        }

        public string BrandName
        {
            // The name of the Brand enum member as text, via ToString.
            get { return Brand.ToString(); }
        }

        public Brand Brand { get; }

        public bool IsGuestUser()
            => FrameworkLogging.IsGuest;

        public long? GetUserId()
            => _userTrackingService.GetUserTrackingStatus() ? FrameworkLogging.UserId : default(long?);

        public string GetSessionId()
            => _analyticsSessionProvider.GetSessionId();

        public bool UpdateSessionIfNeeded()
            => _analyticsSessionProvider.UpdateSessionIfNeeded();

        public string GetSuggestedSellTestGroup()
            => _suggestedSellTestGroupProvider.GetSuggestedSellTestGroup();

        public async Task<string> GetProductCategoryNameAsync(string productId)
        {
            // A null id throws ArgumentNullException, and an empty or whitespace id throws
            // ArgumentException. Both happen before the category provider is called.
            if (productId == null)
            {
                throw new ArgumentNullException(nameof(productId));
            }

            if (string.IsNullOrWhiteSpace(productId))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(productId));
            }

            return await _productCategoryNameProvider.GetCategoryNameAsync(productId).ConfigureAwait(false);
        }
    }
}
