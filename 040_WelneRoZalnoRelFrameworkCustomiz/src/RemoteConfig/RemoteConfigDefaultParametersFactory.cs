/*
 * Builds the default remote config parameters as three groups: SSL pinning settings read from the
 * injected environment config, dynamic image defaults taken from the constants below, and a fixed
 * suggested sell test group. The constructor only checks and stores the environment config, and
 * each call to Create reads it and assembles a fresh parameter set through a builder.
 */
using System;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.DynamicImages;
using WelneRo.Framework.RemoteConfig;
using WelneRo.Framework.SslPinning;
using WelneRo.Framework.SuggestedSell;

namespace WelneRo.ZalnoRel.Framework.Customization.RemoteConfig
{
    /// <summary>
    /// A factory for producing the default remote config parameters.
    /// </summary>
    public sealed class RemoteConfigDefaultParametersFactory : IRemoteConfigDefaultParametersFactory
    {
        /// <summary>
        /// Passed as the first dynamic images argument; it holds a bare file name, not a full
        /// address.
        /// </summary>
        private const string HomeHeroImageUrl = "home_hero.png";
        private const string WelcomeHeroImageUrl = "";
        /// <summary>
        /// Passed as the third dynamic images argument, after the home and welcome hero images.
        /// </summary>
        private const bool ShouldUnlockRewardIconBeVisible = true;

        private readonly IEnvironmentConfig _environmentConfig;
        /// <summary>
        /// Fixed at Advanced and never set through the constructor, so every instance gives the
        /// same suggested sell default.
        /// </summary>
        private readonly SuggestedSellTestGroup _sgslTestGroup = SuggestedSellTestGroup.Advanced;

        /// <summary>
        /// Initialises a new instance of the <see cref="RemoteConfigDefaultParametersFactory" /> class.
        /// </summary>
        /// <param name="environmentConfig">
        /// The environment configuration
        /// </param>
        /// <exception cref="ArgumentNullException"><paramref name="environmentConfig" /> is <see langword="null" />.</exception>
        public RemoteConfigDefaultParametersFactory(IEnvironmentConfig environmentConfig)
        {
            // Create dereferences this config on every call, so rejecting null here makes the
            // fault show at construction rather than later as a NullReferenceException.
            if (environmentConfig == null)
            {
                throw new ArgumentNullException(nameof(environmentConfig));
            }

            _environmentConfig = environmentConfig;
        }

        /// <summary>
        /// Creates the remote config default parameters.
        /// </summary>
        /// <returns>Remote Config Parameters.</returns>
        public RemoteConfigParameters Create()
        {
            // The SSL group takes fourteen positional arguments: for PlatformConfig, then
            // OloConfig, the enabled flag followed by the leaf, intermediate and root public keys
            // of the primary chain, then the same three keys of the fallback chain. Reordering
            // them would silently swap keys. The nested configs are read at call time, so a null
            // chain throws here.
            return new RemoteConfigParametersBuilder()
                 .AddGroupParameters(new RemoteConfigSslPinningGroupParameters(
                        _environmentConfig.PlatformConfig.DefaultSslPinningConfig.IsSslPinningEnabled,
                        _environmentConfig.PlatformConfig.DefaultSslPinningConfig.SslCertificateChain
                            .LeafCertificatePublicKey,
                        _environmentConfig.PlatformConfig.DefaultSslPinningConfig.SslCertificateChain
                            .IntermediateCertificatePublicKey,
                        _environmentConfig.PlatformConfig.DefaultSslPinningConfig.SslCertificateChain
                            .RootCertificatePublicKey,
                        _environmentConfig.PlatformConfig.DefaultSslPinningConfig.FallbackSslCertificateChain
                            .LeafCertificatePublicKey,
                        _environmentConfig.PlatformConfig.DefaultSslPinningConfig.FallbackSslCertificateChain
                            .IntermediateCertificatePublicKey,
                        _environmentConfig.PlatformConfig.DefaultSslPinningConfig.FallbackSslCertificateChain
                            .RootCertificatePublicKey,
                        _environmentConfig.OloConfig.DefaultSslPinningConfig.IsSslPinningEnabled,
                        _environmentConfig.OloConfig.DefaultSslPinningConfig.SslCertificateChain.LeafCertificatePublicKey,
                        _environmentConfig.OloConfig.DefaultSslPinningConfig.SslCertificateChain
                            .IntermediateCertificatePublicKey,
                        _environmentConfig.OloConfig.DefaultSslPinningConfig.SslCertificateChain.RootCertificatePublicKey,
                        _environmentConfig.OloConfig.DefaultSslPinningConfig.FallbackSslCertificateChain
                            .LeafCertificatePublicKey,
                        _environmentConfig.OloConfig.DefaultSslPinningConfig.FallbackSslCertificateChain
                            .IntermediateCertificatePublicKey,
                        _environmentConfig.OloConfig.DefaultSslPinningConfig.FallbackSslCertificateChain
                            .RootCertificatePublicKey))
                 .AddGroupParameters(new RemoteConfigDynamicImagesGroupParameters(HomeHeroImageUrl,
                     WelcomeHeroImageUrl, ShouldUnlockRewardIconBeVisible))

                 .AddGroupParameters(new RemoteConfigSuggestedSellGroupParameters(_sgslTestGroup))

                 .Build();
        }
    }
}
