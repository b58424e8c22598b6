/*
 * Holds the public keys of a leaf, an intermediate and a root certificate as immutable strings,
 * each passed through SelfOrEmpty on construction.
 */
using FlexiMvvm;

namespace WelneRo.Framework.Network.Http
{
    public sealed class SslCertificateChain
    {
        public SslCertificateChain(string leafCertificatePublicKey, string intermediateCertificatePublicKey, string rootCertificatePublicKey)
        {
            LeafCertificatePublicKey = leafCertificatePublicKey.SelfOrEmpty();
            IntermediateCertificatePublicKey = intermediateCertificatePublicKey.SelfOrEmpty();
            RootCertificatePublicKey = rootCertificatePublicKey.SelfOrEmpty();
        }

        public string LeafCertificatePublicKey { get; }

        public string IntermediateCertificatePublicKey { get; }

        public string RootCertificatePublicKey { get; }
    }
}
