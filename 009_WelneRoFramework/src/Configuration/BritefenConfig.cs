/*
 * Holds a required key and signature pair. Each is checked in turn, key first, so a null or empty
 * key is reported before anything is said about the signature. Both properties are set only after
 * both checks pass.
 */
using System;

namespace WelneRo.Framework.Configuration;

public sealed class BritefenConfig
{
    public BritefenConfig(string key, string signature)
    {
        if (key == null)
        {
            throw new ArgumentNullException(nameof(key));
        }

        if (string.IsNullOrEmpty(key))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(key));
        }

        if (signature == null)
        {
            throw new ArgumentNullException(nameof(signature));
        }

        if (string.IsNullOrEmpty(signature))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(signature));
        }

        Key = key;
        Signature = signature;
    }

    public string Key { get; }

    public string Signature { get; }
}
