/*
 * Builds the platform and Olo pinning configs from remote config values and rebuilds them each
 * time the storage signals activation. The constructor reads all fourteen keys once, so both
 * properties hold values before Start runs. Start subscribes to Activated. Each activation
 * replaces both properties with new objects and logs them. Dispose ends the subscription. The code
 * only reassigns the properties and never changes a config it has already handed out, so a caller
 * holding an earlier object keeps the values read at that time.
 */
using System;
using System.Reactive;

using FlexiMvvm;

using WelneRo.Framework.Configuration;
using WelneRo.Framework.Logging;
using WelneRo.Framework.Network.Http;
using WelneRo.Framework.RemoteConfig;

using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.SslPinning
{
  public sealed class SslPinningService: ISslPinningService, ISslPinningServiceStartup
  {
    /// <summary>
    /// The logger comes from the static framework logger factory rather than from the container.
    /// </summary>
    private readonly ILogger<SslPinningService> _logger = 
      FrameworkLogging.LoggerFactory.CreateLogger<SslPinningService>();
    
    private readonly IRemoteConfigReadOnlyStorage _remoteConfigReadOnlyStorage;
    /// <summary>
    /// This stays null until Start runs. Dispose uses a null-conditional call on it.
    /// </summary>
    private IDisposable _remoteConfigActivatedSubscription;

    public SslPinningService(IRemoteConfigReadOnlyStorage remoteConfigReadOnlyStorage)
    {
      if (remoteConfigReadOnlyStorage == null)
        throw new ArgumentNullException(nameof(remoteConfigReadOnlyStorage));

      _remoteConfigReadOnlyStorage = remoteConfigReadOnlyStorage;
      
      // The initial configs come straight from storage, so values that are already active are used
      // before the first activation event.
      PlatformSslPinningConfig = CreatePlatformSslPinningConfig();
      OloSslPinningConfig = CreateOloSslPinningConfig();
    }

    public SslPinningConfig PlatformSslPinningConfig { get; private set; }
    public SslPinningConfig OloSslPinningConfig { get; private set; }

    public void Start()
    {
      // Activated emits Unit, which carries no data. The handler re-reads every key from storage
      // instead.
      _remoteConfigActivatedSubscription = 
        _remoteConfigReadOnlyStorage.Activated.Subscribe(OnRemoteConfigActivated);
    }

    /// <summary>
    /// These key strings must match the ones RemoteConfigSslPinningGroupParameters adds. Each
    /// getter reads storage at the moment it is called.
    /// </summary>
    private bool IsPlatformSslPinningEnabled() =>
      _remoteConfigReadOnlyStorage.GetBoolValue("ssl_pinning_platform_ssl_pinning_enabled");

    private string GetPlatformLeafSslCertificatePublicKey() =>
      _remoteConfigReadOnlyStorage.GetStringValue("ssl_pinning_platform_leaf_ssl_certificate_public_key");
    
    private string GetPlatformIntermediateSslCertificatePublicKey() =>
      _remoteConfigReadOnlyStorage.GetStringValue("ssl_pinning_platform_intermediate_ssl_certificate_public_key");
    
    private string GetPlatformRootSslCertificatePublicKey() =>
      _remoteConfigReadOnlyStorage.GetStringValue("ssl_pinning_platform_root_ssl_certificate_public_key");

    private string GetPlatformFallbackLeafSslCertificatePublicKey() =>
      _remoteConfigReadOnlyStorage.GetStringValue("ssl_pinning_platform_fallback_leaf_ssl_certificate_public_key");
    
    private string GetPlatformFallbackIntermediateSslCertificatePublicKey() =>
      _remoteConfigReadOnlyStorage.GetStringValue("ssl_pinning_platform_fallback_intermediate_ssl_certificate_public_key");
    
    private string GetPlatformFallbackRootSslCertificatePublicKey() =>
      _remoteConfigReadOnlyStorage.GetStringValue("ssl_pinning_platform_fallback_root_ssl_certificate_public_key");

    private bool IsOloSslPinningEnabled() =>
      _remoteConfigReadOnlyStorage.GetBoolValue("ssl_pinning_olo_ssl_pinning_enabled");
    
    private string GetOloLeafSslCertificatePublicKey() =>
      _remoteConfigReadOnlyStorage.GetStringValue("ssl_pinning_olo_leaf_ssl_certificate_public_key");
    
    private string GetOloIntermediateSslCertificatePublicKey() =>
      _remoteConfigReadOnlyStorage.GetStringValue("ssl_pinning_olo_intermediate_ssl_certificate_public_key");
    
    private string GetOloRootSslCertificatePublicKey() =>
      _remoteConfigReadOnlyStorage.GetStringValue("ssl_pinning_olo_root_ssl_certificate_public_key");

    private string GetOloFallbackLeafSslCertificatePublicKey() =>
      _remoteConfigReadOnlyStorage.GetStringValue("ssl_pinning_olo_fallback_leaf_ssl_certificate_public_key");
    
    private string GetOloFallbackIntermediateSslCertificatePublicKey() =>
      _remoteConfigReadOnlyStorage.GetStringValue("ssl_pinning_olo_fallback_intermediate_ssl_certificate_public_key");
    
    private string GetOloFallbackRootSslCertificatePublicKey() =>
      _remoteConfigReadOnlyStorage.GetStringValue("ssl_pinning_olo_fallback_root_ssl_certificate_public_key");

    /// <summary>
    /// Both configs are rebuilt on every activation, even when no pinning key changed. Platform is
    /// assigned before Olo.
    /// </summary>
    private void OnRemoteConfigActivated(Unit value)
    {
      PlatformSslPinningConfig = CreatePlatformSslPinningConfig();
      OloSslPinningConfig = CreateOloSslPinningConfig();
      
      // The structured log places both new config objects into the message template.
      _logger.LogDebug(
        "Platform {PlatformSslPinningConfig} and OLO {OloSslPinningConfig} SSL pinning configs are updated on remote config activation.",
        PlatformSslPinningConfig,
        OloSslPinningConfig);
    }
    
    /// <summary>
    /// The SslPinningConfig arguments are the enabled flag, the primary chain and the fallback
    /// chain. Each chain is built from its leaf, intermediate and root keys, in that order.
    /// </summary>
    private SslPinningConfig CreatePlatformSslPinningConfig()
    {
      return new SslPinningConfig(
        IsPlatformSslPinningEnabled(),
        new SslCertificateChain(
          GetPlatformLeafSslCertificatePublicKey(),
          GetPlatformIntermediateSslCertificatePublicKey(),
          GetPlatformRootSslCertificatePublicKey()),
        new SslCertificateChain(
          GetPlatformFallbackLeafSslCertificatePublicKey(),
          GetPlatformFallbackIntermediateSslCertificatePublicKey(),
          GetPlatformFallbackRootSslCertificatePublicKey()));
    }

    /// <summary>
    /// This follows the same layout as the platform builder, reading the "olo" keys.
    /// </summary>
    private SslPinningConfig CreateOloSslPinningConfig()
    {
      return new SslPinningConfig(
        IsOloSslPinningEnabled(),
        new SslCertificateChain(
          GetOloLeafSslCertificatePublicKey(),
          GetOloIntermediateSslCertificatePublicKey(),
          GetOloRootSslCertificatePublicKey()),
        new SslCertificateChain(
          GetOloFallbackLeafSslCertificatePublicKey(),
          GetOloFallbackIntermediateSslCertificatePublicKey(),
          GetOloFallbackRootSslCertificatePublicKey()));
    }

    /// <summary>
    /// If Start never ran, the subscription is null and this call does nothing.
    /// </summary>
    public void Dispose()
    {
      _remoteConfigActivatedSubscription?.Dispose();
    }
  }
}
