/*
 * A singleton that runs the string formatting chain only while the analytics formatting toggle is
 * on. It must be initialized first, which AppAnalytics.Initialize does. Otherwise
 * FormatStringIfRequired throws.
 */
using WelneRo.Framework.FeatureToggles;
using System;

namespace WelneRo.Framework.Analytics.ValueFormatter
{
    public class AnalyticsValueFormatter
    {
        private static readonly Lazy<AnalyticsValueFormatter> _lazyAnalyticsValueFormatter = new Lazy<AnalyticsValueFormatter>(() => new AnalyticsValueFormatter());
        private IFeatureTogglesService? _featureTogglesServices;
        /// <summary>
        /// The chain is built by the factory on first use and then reused for every later call.
        /// </summary>
        private Lazy<IAnalyticsValueFormatter<string>> _analyticsStringFormatter = new Lazy<IAnalyticsValueFormatter<string>>(() => AnalyticsValueFormatterFactory.CreateStringFormatter());

        private AnalyticsValueFormatter()
        {
        }

        public static AnalyticsValueFormatter Instance
        {
            get => _lazyAnalyticsValueFormatter.Value;
        }

        public void Initialize(IFeatureTogglesService featureTogglesService)
        {
            _featureTogglesServices = featureTogglesService ?? throw new ArgumentNullException(nameof(featureTogglesService));
        }

        public string FormatStringIfRequired(string value)
        {
            if (_featureTogglesServices == null)
            {
                throw new InvalidOperationException($"{nameof(AnalyticsValueFormatter)} is not initialized. Please call {nameof(AnalyticsValueFormatter)}.{nameof(Initialize)}.");
            }

            // The toggle is read on every call, so switching it changes the next formatted value.
            if (_featureTogglesServices.IsAnalyticsNapkynChangesEnabled())
            {
                return _analyticsStringFormatter.Value.Format(value);
            }

            return value;
        }
    }
}
