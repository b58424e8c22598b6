/*
 * Verbose logging is enabled in every environment except Prod; any other CurrentEnvironment value
 * yields true.
 */
using System;

namespace WelneRo.Framework.Configuration;

public static class EnvironmentConfigExtensions
{
    public static bool EnableVerboseLogging(this IEnvironmentConfig environmentConfig)
    {
        if (environmentConfig == null)
        {
            throw new ArgumentNullException(nameof(environmentConfig));
        }

        return environmentConfig.CurrentEnvironment != CurrentEnvironment.Prod;
    }
}
