/*
 * Holds one required suggested-sell test-group label and turns it into an assign-remote-config
 * event for Firebase or for Application Insights. Each conversion starts from a fresh parameter
 * set made by the caller's factory and adds only that label.
 */
using System;
using WelneRo.Framework.Analytics.AppInsights;
using WelneRo.Framework.Analytics.Firebase;

namespace WelneRo.Framework.Analytics.Events
{
    internal sealed class AssignRemoteConfigEventModel : AnalyticsEventModelBase
    {
        public AssignRemoteConfigEventModel(string suggestedSellGroup)
        {
            // A null label throws ArgumentNullException, and an empty or whitespace label throws
            // ArgumentException, so both events always carry a non-blank group.
            if (suggestedSellGroup == null) throw new ArgumentNullException(nameof(suggestedSellGroup));
            if (string.IsNullOrWhiteSpace(suggestedSellGroup))
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(suggestedSellGroup));

            SuggestedSellGroup = suggestedSellGroup;
        }

        public string SuggestedSellGroup { get; }

        public override IFirebaseAnalyticsEvent ToFirebaseAnalyticsEvent(IAnalyticsContext context,
            IFirebaseAnalyticsEventParamsFactory eventParamsFactory)
        {
            var firebaseAnalyticsEvent = new FirebaseAnalyticsEvent(
                FirebaseAnalyticsEventName.AssignRemoteConfig,
                eventParamsFactory.Create());

            // Set is used rather than a TrySet helper because the constructor already guarantees a
            // non-blank value.
            firebaseAnalyticsEvent.Params.Set(FirebaseAnalyticsEventParamName.SuggestedSellTestGroup, SuggestedSellGroup);

            return firebaseAnalyticsEvent;
        }

        public override IAppInsightsAnalyticsEvent ToAppInsightsEvent(IAnalyticsContext analyticsContext,
            IAppInsightsEventParamsFactory appInsightsEventParamsFactory)
        {
            var appInsightsEvent = new AppInsightsAnalyticsEvent(
                AppInsightsEventName.AssignRemoteConfig,
                appInsightsEventParamsFactory.Create());

            appInsightsEvent.Parameters.SetProperty(AppInsightsEventParamName.SuggestedSellTestGroup, SuggestedSellGroup);

            return appInsightsEvent;
        }
    }
}
