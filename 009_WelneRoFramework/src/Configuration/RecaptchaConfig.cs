using System;

namespace WelneRo.Framework.Configuration;

/// <summary>
/// Where the app's reCAPTCHA checks go, and the key they are sent with.
/// </summary>
public sealed class RecaptchaConfig
{
    public RecaptchaConfig(string url, string apiKey)
    {
        if (string.IsNullOrEmpty(url))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(url));
        }

        Url = url;
        ApiKey = apiKey;
    }

    public string Url { get; }

    public string ApiKey { get; }
}
