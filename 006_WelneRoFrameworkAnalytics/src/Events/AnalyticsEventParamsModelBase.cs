/*
 * Applies the same sync-to-async default pattern to nested parameter models, such as the items
 * inside an event. The Firebase default yields null params and the App Insights default yields an
 * empty string. The Required variants await the overridable async method and pass its result
 * through FlexiMvvm's NotNull before returning it.
 */
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Analytics.AppInsights;
using WelneRo.Framework.Analytics.Firebase;

namespace WelneRo.Framework.Analytics.Events
{
    public abstract class AnalyticsEventParamsModelBase
    {
        public virtual IFirebaseAnalyticsEventParams ToFirebaseAnalyticsEventParams(IAnalyticsContext context, IFirebaseAnalyticsEventParamsFactory eventParamsFactory) => null;

        public virtual Task<IFirebaseAnalyticsEventParams> ToFirebaseAnalyticsEventParamsAsync(IAnalyticsContext context, IFirebaseAnalyticsEventParamsFactory eventParamsFactory) => Task.FromResult(ToFirebaseAnalyticsEventParams(context, eventParamsFactory));

        public async Task<IFirebaseAnalyticsEventParams> ToRequiredFirebaseAnalyticsEventParamsAsync(IAnalyticsContext context, IFirebaseAnalyticsEventParamsFactory eventParamsFactory) =>
            (await ToFirebaseAnalyticsEventParamsAsync(context, eventParamsFactory).ConfigureAwait(false)).NotNull();

        /// <summary>
        /// Defaults to string.Empty, not null, so the Required variant receives a non-null string
        /// when a subclass overrides nothing.
        /// </summary>
        public virtual Task<string> ToAppInsightsNestedParametersAsync(IAnalyticsContext context) => Task.FromResult(string.Empty);

        public async Task<string> ToAppInsightsRequiredNestedParametersAsync(IAnalyticsContext context) =>
            (await ToAppInsightsNestedParametersAsync(context).ConfigureAwait(false)).NotNull();
    }
}
