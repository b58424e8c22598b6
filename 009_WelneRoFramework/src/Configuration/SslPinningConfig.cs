/*
 * Holds a pinning switch plus a primary and a fallback certificate chain, both required even when
 * pinning is disabled. IsSslPinningSupported combines the switch with whether either chain is
 * complete.
 */
using System;
using WelneRo.Framework.Network.Http;

namespace WelneRo.Framework.Configuration;

public sealed class SslPinningConfig
{
    public SslPinningConfig(
        bool isSslPinningEnabled,
        SslCertificateChain sslCertificateChain,
        SslCertificateChain fallbackSslCertificateChain)
    {
        if (sslCertificateChain is null)
        {
            throw new ArgumentNullException(nameof(sslCertificateChain));
        }

        if (fallbackSslCertificateChain is null)
        {
            throw new ArgumentNullException(nameof(fallbackSslCertificateChain));
        }

        IsSslPinningEnabled = isSslPinningEnabled;
        SslCertificateChain = sslCertificateChain;
        FallbackSslCertificateChain = fallbackSslCertificateChain;
    }

    public bool IsSslPinningEnabled { get; }

    public SslCertificateChain SslCertificateChain { get; }

    public SslCertificateChain FallbackSslCertificateChain { get; }

    /// <summary>
    /// True only when pinning is enabled and at least one chain has public keys for all its
    /// certificates. For example, if pinning is enabled, the primary chain is incomplete and the
    /// fallback chain is complete, the result is true.
    /// </summary>
    public bool IsSslPinningSupported()
    {
        return IsSslPinningEnabled
               && (SslCertificateChain.HasPublicKeysForAllCertificates()
                   || FallbackSslCertificateChain.HasPublicKeysForAllCertificates());
    }
}
