/*
 * Packs two SSL pinning groups, platform and Olo, into named remote config parameters through the
 * base class's AddParameter. Each group has an enabled flag plus leaf, intermediate and root
 * public keys for a primary chain and a fallback chain. The key strings are the same ones
 * SslPinningService reads back when it builds its configs. A rename on one side only would leave
 * the service reading a key that this class never adds.
 */
using FlexiMvvm;

using WelneRo.Framework.RemoteConfig;

namespace WelneRo.Framework.SslPinning
{
  public sealed class RemoteConfigSslPinningGroupParameters: RemoteConfigGroupParametersBase
  {
    /// <summary>
    /// Fourteen positional arguments, seven per group in the same order: enabled flag, then leaf,
    /// intermediate and root keys, then the fallback leaf, intermediate and root keys. Callers that
    /// swap two adjacent strings still compile, so the order must be checked by hand.
    /// </summary>
    public RemoteConfigSslPinningGroupParameters(
      bool isPlatformSslPinningEnabled,
      string platformLeafSslCertificatePublicKey,
      string platformIntermediateSslCertificatePublicKey,
      string platformRootSslCertificatePublicKey,
      string platformFallbackLeafSslCertificatePublicKey,
      string platformFallbackIntermediateSslCertificatePublicKey,
      string platformFallbackRootSslCertificatePublicKey,
      bool isOloSslPinningEnabled,
      string oloLeafSslCertificatePublicKey,
      string oloIntermediateSslCertificatePublicKey,
      string oloRootSslCertificatePublicKey,
      string oloFallbackLeafSslCertificatePublicKey,
      string oloFallbackIntermediateSslCertificatePublicKey,
      string oloFallbackRootSslCertificatePublicKey)
    {
      // Platform.
      
      AddParameter("ssl_pinning_platform_ssl_pinning_enabled", isPlatformSslPinningEnabled);
      // The flags above are passed as they are, since a bool cannot be null. Each key string goes
      // through SelfOrEmpty, so a null argument is stored as an empty value.
      AddParameter("ssl_pinning_platform_leaf_ssl_certificate_public_key", platformLeafSslCertificatePublicKey.SelfOrEmpty());
      AddParameter("ssl_pinning_platform_intermediate_ssl_certificate_public_key", platformIntermediateSslCertificatePublicKey.SelfOrEmpty());
      AddParameter("ssl_pinning_platform_root_ssl_certificate_public_key", platformRootSslCertificatePublicKey.SelfOrEmpty());
      AddParameter("ssl_pinning_platform_fallback_leaf_ssl_certificate_public_key", platformFallbackLeafSslCertificatePublicKey.SelfOrEmpty());
      AddParameter("ssl_pinning_platform_fallback_intermediate_ssl_certificate_public_key", platformFallbackIntermediateSslCertificatePublicKey.SelfOrEmpty());
      AddParameter("ssl_pinning_platform_fallback_root_ssl_certificate_public_key", platformFallbackRootSslCertificatePublicKey.SelfOrEmpty());
      
      // Olo.
      
      AddParameter("ssl_pinning_olo_ssl_pinning_enabled", isOloSslPinningEnabled);
      AddParameter("ssl_pinning_olo_leaf_ssl_certificate_public_key", oloLeafSslCertificatePublicKey.SelfOrEmpty());
      AddParameter("ssl_pinning_olo_intermediate_ssl_certificate_public_key", oloIntermediateSslCertificatePublicKey.SelfOrEmpty());
      AddParameter("ssl_pinning_olo_root_ssl_certificate_public_key", oloRootSslCertificatePublicKey.SelfOrEmpty());
      AddParameter("ssl_pinning_olo_fallback_leaf_ssl_certificate_public_key", oloFallbackLeafSslCertificatePublicKey.SelfOrEmpty());
      AddParameter("ssl_pinning_olo_fallback_intermediate_ssl_certificate_public_key", oloFallbackIntermediateSslCertificatePublicKey.SelfOrEmpty());
      AddParameter("ssl_pinning_olo_fallback_root_ssl_certificate_public_key", oloFallbackRootSslCertificatePublicKey.SelfOrEmpty());
    }
  }
}
