using System;

namespace WelneRo.Framework.Configuration;

/// <summary>
/// The merchant id the wallet payment gateway knows this app's merchant by.
/// </summary>
public sealed class GatewayMerchantConfig
{
    public GatewayMerchantConfig(string key)
    {
        if (string.IsNullOrEmpty(key))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(key));
        }

        Key = key;
    }

    public string Key { get; }
}
