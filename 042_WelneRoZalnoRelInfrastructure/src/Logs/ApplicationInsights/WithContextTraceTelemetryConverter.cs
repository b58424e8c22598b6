/*
 * Extends the Serilog Application Insights trace converter so that every trace telemetry also
 * carries the device model, operating system, manufacturer, app version and current user id.
 * Entries with an exception get HTTP error details copied from the Data of that exception and its
 * inner exceptions. Entries without one get StatusCode and Duration from the log event's
 * properties, as written by LogHttpOperationInformation. Values go into the telemetry's global
 * properties, and a name already present is never overwritten.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WelneRo.Framework.Logging;
using Microsoft.ApplicationInsights.Channel;
using Serilog.Events;
using Serilog.Sinks.ApplicationInsights.Sinks.ApplicationInsights.TelemetryConverters;
using Xamarin.Essentials;

namespace WelneRo.ZalnoRel.Infrastructure.Logs.ApplicationInsights
{
    public class WithContextTraceTelemetryConverter : TraceTelemetryConverter
    {
        public override IEnumerable<ITelemetry> Convert(LogEvent logEvent, IFormatProvider formatProvider)
        {
            foreach (var telemetry in base.Convert(logEvent, formatProvider))
            {
                // Device and app values are read from Xamarin.Essentials at conversion time.
                // AccountId is null when no user id is set.
                telemetry.Context.Device.Model = DeviceInfo.Model;
                telemetry.Context.Device.OperatingSystem = $"{DeviceInfo.Platform} {DeviceInfo.VersionString}";
                telemetry.Context.Device.OemName = DeviceInfo.Manufacturer;
                telemetry.Context.Component.Version = VersionTracking.CurrentVersion;
                telemetry.Context.User.AccountId = FrameworkLogging.UserId?.ToString();

                // The two branches exclude each other: for an entry with an exception, StatusCode
                // and Duration come only from exception data, never from the event's properties.
                var exception = logEvent.Exception;
                if (exception != null)
                {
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
        /// Visits the outermost exception first and then recurses into each inner exception. A
        /// Duration stored by SendAndTrackAsync on a failed request is picked up here.
        /// </summary>
        private void TryFetchOperationErrorContext(ITelemetry telemetry, System.Exception exception)
        {
            var loggingData = exception.Data;
            // Keys are searched along the whole inner-exception chain. A key found again further
            // down is skipped, so the outermost value is kept.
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
            // Only string values are copied. A missing key reads as null, and a non-string value
            // such as a boxed int fails the pattern, so both are skipped.
            if (fromLoggingData[parameterName] is string result)
            {
                AddParameter(toTelemetry, parameterName, result);
            }
        }

        private void CopyParameter(LogEvent logEvent , ITelemetry toTelemetry, string parameterName)
        {
            // The property value is added as its ToString rendering, not as the raw object.
            if (logEvent.Properties.TryGetValue(parameterName, out var parameterValue) && parameterValue != null)
            {
                AddParameter(toTelemetry, parameterName, parameterValue.ToString());
            }
        }

        private void AddParameter(ITelemetry toTelemetry, string parameterName, string parameterValue)
        {
            // A null telemetry or a null context leaves the telemetry unchanged.
            var properties = toTelemetry?.Context?.GlobalProperties;
            if (properties != null && !properties.ContainsKey(parameterName))
            {
                properties.Add(parameterName, parameterValue);
            }
        }
    }
}
