/*
 * Holds one required key, rejecting null or empty values at construction so Key is always
 * non-empty.
 */
using System;

namespace WelneRo.Framework.Configuration;

public sealed class KochavaConfig
{
    public KochavaConfig(string key)
    {
        if (key == null)
        {
            throw new ArgumentNullException(nameof(key));
        }

        if (string.IsNullOrEmpty(key))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(key));
        }

        Key = key;
    }

    public string Key { get; }
}
