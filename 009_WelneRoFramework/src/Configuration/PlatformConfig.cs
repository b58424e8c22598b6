/*
 * Holds the base URL, API key and default certificate-pinning settings for one remote service.
 * Each argument is validated in turn: the two strings must be non-empty and the pinning config
 * non-null. Only after every check passes are all three stored, so a constructed instance never
 * has a missing value.
 */
using System;

namespace WelneRo.Framework.Configuration;

public sealed class PlatformConfig
{
    public PlatformConfig(string url, string apiKey, SslPinningConfig defaultSslPinningConfig)
    {
        if (url == null)
        {
            throw new ArgumentNullException(nameof(url));
        }

        // Reached only for an empty string, since null was rejected above.
        if (string.IsNullOrEmpty(url))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(url));
        }

        if (apiKey == null)
        {
            throw new ArgumentNullException(nameof(apiKey));
        }

        if (string.IsNullOrEmpty(apiKey))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(apiKey));
        }

        if (defaultSslPinningConfig is null)
        {
            throw new ArgumentNullException(nameof(defaultSslPinningConfig));
        }

        Url = url;
        ApiKey = apiKey;
        DefaultSslPinningConfig = defaultSslPinningConfig;
    }

    public string Url { get; }

    public string ApiKey { get; }

    public SslPinningConfig DefaultSslPinningConfig { get; }
}
