/*
 * Holds one required secret string, rejecting null or empty values at construction so readers of
 * Secret never need their own check.
 */
using System;

namespace WelneRo.Framework.Configuration;

public sealed class AppCenterConfig
{
    public AppCenterConfig(string secret)
    {
        if (secret == null)
        {
            throw new ArgumentNullException(nameof(secret));
        }

        if (string.IsNullOrEmpty(secret))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(secret));
        }

        Secret = secret;
    }

    public string Secret { get; }
}
