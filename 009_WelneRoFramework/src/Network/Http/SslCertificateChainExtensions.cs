/*
 * Tells whether a certificate chain has a key at every level: true only when none of its three
 * public key strings is empty or whitespace.
 */
using System;

namespace WelneRo.Framework.Network.Http
{
    public static class SslCertificateChainExtensions
    {
        public static bool HasPublicKeysForAllCertificates(this SslCertificateChain chain)
        {
            if (chain == null) throw new ArgumentNullException(nameof(chain));

            return !string.IsNullOrWhiteSpace(chain.LeafCertificatePublicKey)
                   && !string.IsNullOrWhiteSpace(chain.IntermediateCertificatePublicKey)
                   && !string.IsNullOrWhiteSpace(chain.RootCertificatePublicKey);
        }
    }
}
