/*
 * Gives every analytics event model default conversions to Firebase, Kochava and App Insights
 * events. Each synchronous method returns null, and each async counterpart wraps the synchronous
 * result in a completed task, so a subclass may override either form. Overriding only the async
 * form leaves the synchronous one returning null, and a platform with neither overridden yields
 * null from both.
 */
using System.Threading.Tasks;
using WelneRo.Framework.Analytics.AppInsights;
using WelneRo.Framework.Analytics.Firebase;
using WelneRo.Framework.Analytics.Kochava;

namespace WelneRo.Framework.Analytics.Events
{
    public abstract class AnalyticsEventModelBase : IAnalyticsEventModel
    {
        public virtual IFirebaseAnalyticsEvent ToFirebaseAnalyticsEvent(IAnalyticsContext context, IFirebaseAnalyticsEventParamsFactory eventParamsFactory) => null;

        /// <summary>
        /// Because the async default calls the virtual synchronous method, an override of the
        /// synchronous method is returned by both forms.
        /// </summary>
        public virtual Task<IFirebaseAnalyticsEvent> ToFirebaseAnalyticsEventAsync(IAnalyticsContext context, IFirebaseAnalyticsEventParamsFactory eventParamsFactory) => Task.FromResult(ToFirebaseAnalyticsEvent(context, eventParamsFactory));

        public virtual IKochavaTrackerEvent ToKochavaTrackerEvent(IAnalyticsContext context, IKochavaTrackerEventFactory eventFactory) => null;

        public virtual Task<IKochavaTrackerEvent> ToKochavaTrackerEventAsync(IAnalyticsContext context, IKochavaTrackerEventFactory eventFactory) => Task.FromResult(ToKochavaTrackerEvent(context, eventFactory));

        public virtual IAppInsightsAnalyticsEvent ToAppInsightsEvent(IAnalyticsContext analyticsContext, IAppInsightsEventParamsFactory appInsightsEventParamsFactory) => null;

        public virtual Task<IAppInsightsAnalyticsEvent> ToAppInsightsEventAsync(IAnalyticsContext context, IAppInsightsEventParamsFactory eventParamsFactory) => Task.FromResult(ToAppInsightsEvent(context, eventParamsFactory));
    }
}
