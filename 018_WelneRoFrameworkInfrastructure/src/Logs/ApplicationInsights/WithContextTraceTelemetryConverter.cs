/*
 * Extends Serilog's Application Insights trace converter. Every telemetry item produced by the
 * base conversion gets the device model, OS, manufacturer, app version and user id. When the log
 * event carries an exception, string values under fixed keys are copied from the Data of that
 * exception and each inner exception. Otherwise, StatusCode and Duration are copied from the
 * event's own properties. All copies go through AddParameter, which never overwrites a key that is
 * already present.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WelneRo.Framework.Logging;
using Microsoft.ApplicationInsights.Channel;
using Serilog.Events;
using Serilog.Sinks.ApplicationInsights.Sinks.ApplicationInsights.TelemetryConverters;
using Xamarin.Essentials;

namespace WelneRo.Framework.Infrastructure.Logs.ApplicationInsights
{
    /// <summary>
    /// Adds device, app version and user context to each trace, and the error context the
    /// operations put in an exception's Data.
    /// </summary>
    public class WithContextTraceTelemetryConverter : TraceTelemetryConverter
    {
        public override IEnumerable<ITelemetry> Convert(LogEvent logEvent, IFormatProvider formatProvider)
        {
            // This is an iterator, so the context is filled in lazily as each telemetry item is
            // enumerated.
            foreach (var telemetry in base.Convert(logEvent, formatProvider))
            {
                telemetry.Context.Device.Model = Xamarin.Essentials.DeviceInfo.Model;
                telemetry.Context.Device.OperatingSystem = $"{Xamarin.Essentials.DeviceInfo.Platform} {Xamarin.Essentials.DeviceInfo.VersionString}";
                telemetry.Context.Device.OemName = Xamarin.Essentials.DeviceInfo.Manufacturer;
                telemetry.Context.Component.Version = GetVersion();
                // When no user id is set, AccountId is left null.
                telemetry.Context.User.AccountId = FrameworkLogging.UserId?.ToString();

                var exception = logEvent.Exception;
                if (exception != null)
                {
                    // With an exception present, the event's own StatusCode and Duration
                    // properties are not consulted at all. Only the exception chain's Data is
                    // used.
                    TryFetchOperationErrorContext(telemetry, exception);
                }
                else
                {
                    CopyParameter(logEvent, telemetry, "StatusCode");
                    CopyParameter(logEvent, telemetry, "Duration");
                }

                yield return telemetry;
            }
        }

        /// <summary>
        /// The application version sent with each trace.
        /// </summary>
        protected virtual string GetVersion() => VersionTracking.CurrentVersion;

        /// <summary>
        /// The outer exception is read before its inner one, and existing keys are kept. For
        /// example, if the outer Data has StatusCode "500" and the inner has StatusCode "404" plus
        /// ErrorCode "E1", the telemetry gets StatusCode "500" and ErrorCode "E1".
        /// </summary>
        private void TryFetchOperationErrorContext(ITelemetry telemetry, Exception exception)
        {
            var loggingData = exception.Data;
            // An empty Data is skipped, but the inner exception is still visited below.
            if (loggingData.Count > 0)
            {
                CopyParameter(loggingData, telemetry, "RequestUri");
                CopyParameter(loggingData, telemetry, "Response");
                CopyParameter(loggingData, telemetry, "Request-Id");
                CopyParameter(loggingData, telemetry, "StatusCode");
                CopyParameter(loggingData, telemetry, "ErrorCode");
                CopyParameter(loggingData, telemetry, "ErrorNum");
                CopyParameter(loggingData, telemetry, "ErrorMessage");
                CopyParameter(loggingData, telemetry, "Duration");
            }

            if (exception.InnerException != null)
            {
                TryFetchOperationErrorContext(telemetry, exception.InnerException);
            }
        }

        private void CopyParameter(IDictionary fromLoggingData, ITelemetry toTelemetry, string parameterName)
        {
            // The IDictionary indexer returns null for a missing key, so absent keys and
            // non-string values, such as a boxed int, are both skipped.
            if (fromLoggingData[parameterName] is string result)
            {
                AddParameter(toTelemetry, parameterName, result);
            }
        }

        private void CopyParameter(LogEvent logEvent, ITelemetry toTelemetry, string parameterName)
        {
            // The property's rendered ToString form is stored, not the raw .NET value.
            if (logEvent.Properties.TryGetValue(parameterName, out var parameterValue) && parameterValue != null)
            {
                AddParameter(toTelemetry, parameterName, parameterValue.ToString());
            }
        }

        private void AddParameter(ITelemetry toTelemetry, string parameterName, string parameterValue)
        {
            // Null-conditional access leaves the item untouched if it has no context or global
            // properties.
            var properties = toTelemetry?.Context?.GlobalProperties;
            // The ContainsKey check lets the first value win. It also keeps Add from throwing on a
            // key that is already present.
            if (properties != null && !properties.ContainsKey(parameterName))
            {
                properties.Add(parameterName, parameterValue);
            }
        }
    }
}
