using System;

namespace WelneRo.Framework.Configuration;

/// <summary>
/// Where the payment gateway's calls go, the key they are sent with and the pinning they use.
/// </summary>
public sealed class FreedomPayConfig
{
    public FreedomPayConfig(string url, string apiKey, SslPinningConfig defaultSslPinningConfig)
    {
        if (string.IsNullOrEmpty(url))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(url));
        }

        Url = url;
        ApiKey = apiKey;
        DefaultSslPinningConfig = defaultSslPinningConfig ?? throw new ArgumentNullException(nameof(defaultSslPinningConfig));
    }

    public string Url { get; }

    public string ApiKey { get; }

    public SslPinningConfig DefaultSslPinningConfig { get; }
}
