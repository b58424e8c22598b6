/*
 * Lazily created process-wide singleton that answers whether the app runs in production.
 * Initialize must be called with an environment config before IsProduction is read, or the getter
 * throws InvalidOperationException. A later Initialize call replaces the stored config.
 */
using System;

namespace WelneRo.Framework.Configuration;

public sealed class WelneRoApplicationInfo
{
    /// <summary>
    /// Null until Initialize runs; IsProduction uses this to detect the uninitialised state.
    /// </summary>
    private IEnvironmentConfig _environmentConfig;

    private WelneRoApplicationInfo()
    {
    }

    public static WelneRoApplicationInfo Instance
    {
        get
        {
            return _lazyInstance.Value;
        }
    }

    public bool IsProduction
    {
        get
        {
            if (_environmentConfig == null)
            {
                throw new InvalidOperationException($"{nameof(WelneRoApplicationInfo)} is not initialized. Call {nameof(WelneRoApplicationInfo)}.{nameof(Instance)}.{nameof(WelneRoApplicationInfo.Initialize)} before get property value.");
            }

            return _environmentConfig.CurrentEnvironment == CurrentEnvironment.Prod;
        }
    }

    public void Initialize(IEnvironmentConfig environmentConfig)
    {
        _environmentConfig = environmentConfig ?? throw new ArgumentNullException(nameof(environmentConfig));
    }

    /// <summary>
    /// Uses the default Lazy thread-safety mode, so concurrent first reads of Instance still create
    /// only one object.
    /// </summary>
    private static Lazy<WelneRoApplicationInfo> _lazyInstance =
        new Lazy<WelneRoApplicationInfo>(() => new WelneRoApplicationInfo());
}
