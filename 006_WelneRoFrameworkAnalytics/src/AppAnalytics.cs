/*
 * A process-wide singleton that sends each tracked event to whichever of the Firebase, Kochava and
 * Application Insights backends have been added. Initialize must run before TrackEvent, which
 * throws otherwise while analytics are enabled. The Add methods are optional, and a backend whose
 * fields are still null is skipped. For each event, the session is refreshed first. When a new
 * session starts, the user is tagged with the suggested-sell test group and an
 * assign-remote-config event is sent. After that the event is converted and sent to each backend
 * in turn. A failure in one backend is logged and does not stop the others.
 */
using FlexiMvvm;
using WelneRo.Framework.Analytics.AppInsights;
using WelneRo.Framework.Analytics.Events;
using WelneRo.Framework.Analytics.Firebase;
using WelneRo.Framework.Analytics.Kochava;
using WelneRo.Framework.Analytics.Session;
using WelneRo.Framework.Analytics.ValueFormatter;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Logging;
using WelneRo.Framework.User;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Analytics
{
    public sealed class AppAnalytics
    {
        /// <summary>
        /// Lazy with a factory and default settings builds the instance once, even under concurrent
        /// first access.
        /// </summary>
        private static readonly Lazy<AppAnalytics> _lazyInstance = new Lazy<AppAnalytics>(() => new AppAnalytics());

        private readonly ILogger _logger = FrameworkLogging.LoggerFactory.CreateLogger<AppAnalytics>();

        /// <summary>
        /// These fields stay null until Initialize or the matching Add method runs. Each
        /// Track*Async method checks its own fields and silently skips a backend left null.
        /// </summary>
        private IAnalyticsContext? _context;
        private IFirebaseAnalytics? _firebaseAnalytics;
        private IFirebaseAnalyticsEventParamsFactory? _firebaseAnalyticsEventParamsFactory;
        private IKochavaTrackerEventFactory? _kochavaTrackerEventFactory;
        private IAppInsightsAnalytics? _appInsightsAnalytics;
        private IAppInsightsEventParamsFactory? _appInsightsEventParamsFactory;
        private IAnalyticsSessionProvider? _analyticsSessionProvider;
        private IFeatureTogglesService? _featureTogglesService;

        /// <summary>
        /// Defaults: the suggested-sell user tag is off, while tracking and the
        /// assign-remote-config event are on.
        /// </summary>
        private bool _suggestedSellTagEnabled = false;

        private bool _analyticsEnabled = true;

        private bool _assignRemoteConfigEnabled = true;

        private AppAnalytics()
        {
        }

        public static AppAnalytics Instance
        {
            get { return _lazyInstance.Value; }
        }

        public bool AnalyticsEnabled => _analyticsEnabled;

        public bool NapkynChangesEnabled
        {
            get
            {
                // False before Initialize, since the toggles service is still null then.
                return _featureTogglesService?.IsAnalyticsNapkynChangesEnabled() ?? false;
            }
        }

        public void Initialize(WelneRo.Framework.User.IUserTrackingService userTrackingService,
            IProductCategoryNameProvider productCategoryNameProvider,
            IAnalyticsSessionProvider analyticsSessionProvider,
            ISuggestedSellTestGroupProvider suggestedSellTestGroupProvider,
            IFeatureTogglesService featureTogglesService,
            Brand brand)
        {
            // All arguments are checked before any field is assigned, so a null argument leaves an
            // earlier initialization fully in place.
            if (userTrackingService == null)
            {
                throw new ArgumentNullException(nameof(userTrackingService));
            }

            if (productCategoryNameProvider == null)
            {
                throw new ArgumentNullException(nameof(productCategoryNameProvider));
            }

            if (analyticsSessionProvider == null)
            {
                throw new ArgumentNullException(nameof(analyticsSessionProvider));
            }

            if (suggestedSellTestGroupProvider == null)
            {
                throw new ArgumentNullException(nameof(suggestedSellTestGroupProvider));
            }

            if (featureTogglesService == null)
            {
                throw new ArgumentNullException(nameof(featureTogglesService));
            }

            _analyticsSessionProvider = analyticsSessionProvider;
            _featureTogglesService = featureTogglesService;
            // Calling Initialize again replaces the context. The value formatter singleton gets
            // the same toggles service, which it needs before it can format any value.
            _context = new AnalyticsContext(userTrackingService, productCategoryNameProvider, analyticsSessionProvider, suggestedSellTestGroupProvider, brand);
            AnalyticsValueFormatter.Instance.Initialize(featureTogglesService);
        }

        public void AddFirebaseAnalytics(IFirebaseAnalytics firebaseAnalytics, IFirebaseAnalyticsEventParamsFactory eventParamsFactory)
        {
            if (firebaseAnalytics == null)
            {
                throw new ArgumentNullException(nameof(firebaseAnalytics));
            }

            if (eventParamsFactory == null)
            {
                throw new ArgumentNullException(nameof(eventParamsFactory));
            }

            _firebaseAnalytics = firebaseAnalytics;
            _firebaseAnalyticsEventParamsFactory = eventParamsFactory;
        }

        public void AddAppInsightsAnalytics(IAppInsightsAnalytics appInsightsAnalytics, IAppInsightsEventParamsFactory appInsightsEventParamsFactory)
        {
            _appInsightsAnalytics = appInsightsAnalytics ?? throw new ArgumentNullException(nameof(appInsightsAnalytics));
            _appInsightsEventParamsFactory = appInsightsEventParamsFactory ?? throw new ArgumentNullException(nameof(appInsightsEventParamsFactory));
        }

        public void AddKochavaAnalytics(IKochavaTrackerEventFactory kochavaTrackerEventFactory)
        {
            if (kochavaTrackerEventFactory == null)
            {
                throw new ArgumentNullException(nameof(kochavaTrackerEventFactory));
            }

            _kochavaTrackerEventFactory = kochavaTrackerEventFactory;
        }

        /// <summary>
        /// Being async void, callers cannot await it. It returns at the first incomplete await, and
        /// later failures inside the try are only logged.
        /// </summary>
        public async void TrackEvent(Func<IAnalyticsEventModel> eventModelProvider)
        {
            if (eventModelProvider == null)
            {
                throw new ArgumentNullException(nameof(eventModelProvider));
            }

            // The enabled check comes before the initialization check, so after SetEnabled(false)
            // this returns quietly even if Initialize never ran.
            if (!AnalyticsEnabled)
            {
                return;
            }

            if (_context == null)
            {
                throw new InvalidOperationException($"{nameof(AppAnalytics)} is not initialized. Call {nameof(AppAnalytics)}.{nameof(Instance)}.{nameof(Initialize)} method before tracking an event.");
            }

            try
            {
                // The model is only built once tracking will proceed, so the provider costs
                // nothing while analytics are off.
                var eventModel = eventModelProvider().NotNull();
                // The session step runs first. A new session's remote-config event is therefore
                // sent before the event that opened it, and the App Insights path finds a session
                // id in place.
                await UpdateSessionIfNeeded();
                // Backends run one after another in a fixed order. Each catches its own errors, so
                // the outer catch mainly sees failures from the provider or the session step.
                await TrackFirebaseEventAsync(eventModel, _context).ConfigureAwait(false);
                await TrackKochavaEventAsync(eventModel, _context).ConfigureAwait(false);
                await TrackAppInsightsEventAsync(eventModel, _context).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "An error occured during tracking of event model.");
            }
        }

        /// <summary>
        /// Read at the start of each TrackEvent, so a change affects the next call and not one
        /// already past the check.
        /// </summary>
        public void SetEnabled(bool analyticsEnabled)
        {
            _analyticsEnabled = analyticsEnabled;
        }

        public void SetAssignRemoteConfigEnabled(bool assignRemoteConfigEnabled)
        {
            _assignRemoteConfigEnabled = assignRemoteConfigEnabled;
        }

        public void SetSuggestedSellTagEnabled(bool suggestedSelTagEnabled)
        {
            _suggestedSellTagEnabled = suggestedSelTagEnabled;
        }

        private async Task UpdateSessionIfNeeded()
        {
            // Null when not initialized. Only true, meaning a new session was just created,
            // triggers tagging and the remote-config event.
            var isUpdatedSession = _context?.UpdateSessionIfNeeded();
            if(isUpdatedSession.HasValue && isUpdatedSession.Value)
            {
                // _context is not null here, because a value came back from it just above.
                var suggestedSellGroup = _context.GetSuggestedSellTestGroup();
                SetSuggestedSellTagIfNeeded(suggestedSellGroup);
                await TrackAssignRemoteConfigIfNeeded(suggestedSellGroup);
     }
        }

        private void SetSuggestedSellTagIfNeeded(string suggestedSellTestGroup)
        {
            if (_suggestedSellTagEnabled)
            {
                SetSuggestedSellUserTag(suggestedSellTestGroup);
            }
        }

        /// <summary>
        /// Goes straight to the backends instead of through TrackEvent. It therefore does not check
        /// the session again or look at AnalyticsEnabled.
        /// </summary>
        private async Task TrackAssignRemoteConfigIfNeeded(string suggestedSellTestGroup)
        {
            if (_context != null && _assignRemoteConfigEnabled)
            {
                var eventModel = new AssignRemoteConfigEventModel(suggestedSellTestGroup);
                await TrackFirebaseEventAsync(eventModel, _context).ConfigureAwait(false);
                await TrackKochavaEventAsync(eventModel, _context).ConfigureAwait(false);
                await TrackAppInsightsEventAsync(eventModel, _context).ConfigureAwait(false);
            }
        }

        private async Task TrackFirebaseEventAsync(IAnalyticsEventModel eventModel, IAnalyticsContext context)
        {
            try
            {
                if (_firebaseAnalytics != null && _firebaseAnalyticsEventParamsFactory != null)
                {
                    // Clears flags that an earlier conversion may have set, so each backend starts
                    // with IncludeBrandName false.
                    context.EventContext.Reset();
                    var firebaseAnalyticsEvent = await eventModel.ToFirebaseAnalyticsEventAsync(
                        context,
                        _firebaseAnalyticsEventParamsFactory).ConfigureAwait(false);
                    // A null result means the model produced no Firebase event, and nothing is
                    // logged.
                    if (firebaseAnalyticsEvent != null)
                    {
                        // The user id is set before every event, so turning tracking off clears it
                        // to null on the next one.
                        _firebaseAnalytics.SetUserId(context.GetUserId()?.ToString());
                        _firebaseAnalytics.LogEvent(firebaseAnalyticsEvent.Name, firebaseAnalyticsEvent.Params);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "An error occured during tracking of event model {@EventModel} in Firebase.", eventModel);
            }
        }

        private async Task TrackKochavaEventAsync(IAnalyticsEventModel eventModel, IAnalyticsContext context)
        {
            try
            {
                if (_kochavaTrackerEventFactory != null)
                {
                    context.EventContext.Reset();
                    var kochavaTrackerEvent = await eventModel.ToKochavaTrackerEventAsync(
                        context,
                        _kochavaTrackerEventFactory).ConfigureAwait(false);
                    if (kochavaTrackerEvent != null)
                    {
                        // Kochava takes the user id on the event object itself instead of on a
                        // shared client, and Send dispatches it.
                        kochavaTrackerEvent.SetUserId(context.GetUserId()?.ToString());
                        kochavaTrackerEvent.Send();
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.LogError(exception, "An error occured during tracking of event model {@EventModel} in Kochava.", eventModel);
            }
        }

        private async Task TrackAppInsightsEventAsync(IAnalyticsEventModel eventModel, IAnalyticsContext context)
        {
            try
            {
                if (_appInsightsAnalytics != null && _appInsightsEventParamsFactory != null)
                {
                    // Reset again so that flags set during the Firebase or Kochava conversion do
                    // not affect this one.
                    context.EventContext.Reset();
                    var appInsightsEvent = await eventModel.ToAppInsightsEventAsync(
                        context,
                        _appInsightsEventParamsFactory).ConfigureAwait(false);

                    if (appInsightsEvent != null)
                    {
                        _appInsightsAnalytics.SetUserId(context.GetUserId()?.ToString());
                        // Only App Insights gets the session id. GetSessionId throws if no session
                        // exists, and the catch below logs that as a failed event.
                        _appInsightsAnalytics.SetSessionId(context.GetSessionId());
                        _appInsightsAnalytics.LogEvent(appInsightsEvent.Name, appInsightsEvent.Parameters);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "An error occured during tracking of event model {@EventModel} in Application Insights.", eventModel);
            }
        }

        /// <summary>
        /// The tag goes to whichever of Firebase and App Insights are present. Kochava gets no tag.
        /// </summary>
        private void SetSuggestedSellUserTag(string suggestedSellGroup)
        {
            _firebaseAnalytics?.SetUserProperty(FirebaseAnalyticsEventParamName.SuggestedSellTestGroup, suggestedSellGroup);
            _appInsightsAnalytics?.SetSuggestedSellTag(AppInsightsEventParamName.SuggestedSellTestGroup, suggestedSellGroup);
        }
    }
}
