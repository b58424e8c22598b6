/*
 * Extension methods that store the Android application and the environment configuration in a
 * BootstrapperConfig under string keys, rejecting null arguments before anything is written.
 */
using Android.App;
using FlexiMvvm.Bootstrappers;
using WelneRo.Framework.Configuration;
using System.Diagnostics.CodeAnalysis;

namespace WelneRo.Framework.Bootstrappers
{
    public static partial class BootstrapperConfigExtensions
    {
        public static void SetApplication(this BootstrapperConfig config, Android.App.Application application)
        {
            if (config is null) throw new System.ArgumentNullException(nameof(config));
            if (application is null) throw new System.ArgumentNullException(nameof(application));

            // nameof yields the key "Application", so code that reads it back must use that exact
            // string.
            config.SetValue(nameof(Application), application);
        }

        public static void SetEnvironmentConfig(this BootstrapperConfig config, IEnvironmentConfig environmentConfig)
        {
            if (config is null) throw new System.ArgumentNullException(nameof(config));
            if (environmentConfig is null) throw new System.ArgumentNullException(nameof(environmentConfig));

            // This key is a literal rather than nameof, so any reader must match
            // "EnvironmentConfig" exactly.
            config.SetValue("EnvironmentConfig", environmentConfig);
        }
    }
}
