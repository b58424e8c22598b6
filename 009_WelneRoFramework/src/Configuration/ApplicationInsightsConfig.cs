/*
 * Holds one required instrumentation key, rejecting null or empty values at construction so
 * consumers can use InstrumentationKey without checking it.
 */
using System;

namespace WelneRo.Framework.Configuration;

public sealed class ApplicationInsightsConfig
{
    public ApplicationInsightsConfig(string instrumentationKey)
    {
        if (instrumentationKey == null)
        {
            throw new ArgumentNullException(nameof(instrumentationKey));
        }

        // Reached only for an empty string, since null was rejected above.
        if (string.IsNullOrEmpty(instrumentationKey))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(instrumentationKey));
        }

        InstrumentationKey = instrumentationKey;
    }

    public string InstrumentationKey { get; }
}
