/*
 * Wraps raw AES key bytes. Keys come from a fresh random AES key or from base64 text. The
 * initialization vector is derived from the key itself, by hashing its leading bytes with SHA-256,
 * so the same key always yields the same IV. Transform replaces the key bytes with their own hash
 * in the same way.
 */
using System;
using System.Linq;
using System.Security.Cryptography;

namespace WelneRo.Framework.Encryption;

public sealed class EncryptionKey
{
    private EncryptionKey(byte[] value)
    {
        Value = value;
    }

    public byte[] Value { get; private set; }

    public static EncryptionKey Generate()
    {
        using var aesAlgorithm = new AesManaged();
        aesAlgorithm.GenerateKey();

        return new EncryptionKey(aesAlgorithm.Key);
    }

    public static EncryptionKey FromBase64String(string value)
    {
        // Null or empty input returns null instead of throwing; invalid base64 still throws
        // FormatException from Convert.
        if (string.IsNullOrEmpty(value))
        {
            return null;
        }

        return new EncryptionKey(Convert.FromBase64String(value));
    }

    public byte[] GetInitializationVector(int length)
    {
        return Transform(Value, length);
    }

    /// <summary>
    /// Replaces the key in place; for a 32-byte key the new value is the whole 32-byte SHA-256
    /// digest of the old one.
    /// </summary>
    internal void Transform()
    {
        Value = Transform(Value, Value.Length);
    }

    private byte[] Transform(byte[] value, int length)
    {
        byte[] result;
        using var sha256Managed = SHA256.Create();

        // For length 16 and a 32-byte key: the first 16 key bytes are hashed into a 32-byte
        // digest, and the last 16 digest bytes are returned. A length above 32 still yields at
        // most 32 bytes.
        var initializationVectorValueInBytes = sha256Managed.ComputeHash(value.Take(length).ToArray());
        result = initializationVectorValueInBytes.TakeLast(length).ToArray();

        return result;
    }
}
