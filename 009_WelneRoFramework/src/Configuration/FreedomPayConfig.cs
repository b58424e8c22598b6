using System;

namespace WelneRo.Framework.Configuration;

/// <summary>
/// Where the payment provider's service lives, the key it is called with, and its certificate pinning.
/// </summary>
public sealed class FreedomPayConfig
{
    public FreedomPayConfig(string url, string apiKey, SslPinningConfig defaultSslPinningConfig)
    {
        if (string.IsNullOrEmpty(url))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(url));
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
