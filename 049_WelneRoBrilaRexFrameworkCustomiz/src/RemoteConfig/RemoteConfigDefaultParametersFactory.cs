/*
 * Supplies the fallback values for remote configuration as a RemoteConfigParameters object. Create
 * feeds a RemoteConfigParametersBuilder four groups. SSL pinning values come from the injected
 * environment config, feature toggle and dynamic image values come from the constants below, and
 * the suggested-sell test group comes from a field. The builder then produces the result. Each
 * call to Create reads the environment config again and builds a new parameters object.
 */
using WelneRo.Framework.Configuration;
using WelneRo.Framework.DynamicImages;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.RemoteConfig;
using WelneRo.Framework.SslPinning;
using WelneRo.Framework.SuggestedSell;
using System;

namespace WelneRo.BrilaRex.Framework.Customization.RemoteConfig
{
    public sealed class RemoteConfigDefaultParametersFactory : IRemoteConfigDefaultParametersFactory
    {
        /// <summary>
        /// Default feature toggles are passed positionally, in this declaration order, to
        /// RemoteConfigFeatureTogglesGroupParameters. Four are on: dispatch, table side, basket
        /// discount code and gift card payment. The other four are off.
        /// </summary>
        private const bool IsDispatchEnabled = true;
        private const bool IsTableSideEnabled = true;
        private const bool IsBasketDiscountCodeEnabled = true;
        private const bool IsProductForRegisteredUsersOnlyEnabled = false;
        private const bool IsCurbsideUserArrivalNotificationEnabled = false;
        private const bool IsPickupWindowUserArrivalNotificationEnabled = false;
        private const bool IsGiftCardsPaymentEnabled = true;
        private const bool IsAnalyticsNapkynChangesEnabled = false;
        /// <summary>
        /// Dynamic image defaults are passed to their group in this order: home hero, welcome hero,
        /// then the unlock-reward icon flag. HomeHeroImageUrl holds a bare name, not an absolute
        /// URL.
        /// </summary>
        private const string HomeHeroImageUrl = "img_home_hero_1522";
        private const string WelcomeHeroImageUrl = "";
        private const bool ShouldUnlockRewardIconBeVisible = true;

        /// <summary>
        /// Source of every SSL pinning value placed in the defaults.
        /// </summary>
        private readonly IEnvironmentConfig _environmentConfig;
        /// <summary>
        /// The suggested-sell default is fixed to the Advanced test group and passed to its group
        /// unchanged.
        /// </summary>
        private readonly SuggestedSellTestGroup _sgslTestGroup = SuggestedSellTestGroup.Advanced;

        /// <summary>
        /// Throws ArgumentNullException when no environment config is given, so Create can
        /// dereference the field directly.
        /// </summary>
        public RemoteConfigDefaultParametersFactory(IEnvironmentConfig environmentConfig)
        {
            _environmentConfig = environmentConfig ?? throw new ArgumentNullException(nameof(environmentConfig));
        }

        /// <summary>
        /// Returns a new parameters object on every call, built from fixed defaults plus the
        /// current environment config values.
        /// </summary>
        public RemoteConfigParameters Create()
        {
            // The SSL pinning group takes fourteen positional values: seven from PlatformConfig,
            // then the same seven from OloConfig. Each seven are the pinning flag, then the leaf,
            // intermediate and root public keys of the main chain, then the same three keys of the
            // fallback chain. The order must match the group constructor's parameters.
            return new RemoteConfigParametersBuilder()
                .AddGroupParameters(new RemoteConfigSslPinningGroupParameters(
                    _environmentConfig.PlatformConfig.DefaultSslPinningConfig.IsSslPinningEnabled,
                    _environmentConfig.PlatformConfig.DefaultSslPinningConfig.SslCertificateChain.LeafCertificatePublicKey,
                    _environmentConfig.PlatformConfig.DefaultSslPinningConfig.SslCertificateChain.IntermediateCertificatePublicKey,
                    _environmentConfig.PlatformConfig.DefaultSslPinningConfig.SslCertificateChain.RootCertificatePublicKey,
                    _environmentConfig.PlatformConfig.DefaultSslPinningConfig.FallbackSslCertificateChain.LeafCertificatePublicKey,
                    _environmentConfig.PlatformConfig.DefaultSslPinningConfig.FallbackSslCertificateChain.IntermediateCertificatePublicKey,
                    _environmentConfig.PlatformConfig.DefaultSslPinningConfig.FallbackSslCertificateChain.RootCertificatePublicKey,
                    _environmentConfig.OloConfig.DefaultSslPinningConfig.IsSslPinningEnabled,
                    _environmentConfig.OloConfig.DefaultSslPinningConfig.SslCertificateChain.LeafCertificatePublicKey,
                    _environmentConfig.OloConfig.DefaultSslPinningConfig.SslCertificateChain.IntermediateCertificatePublicKey,
                    _environmentConfig.OloConfig.DefaultSslPinningConfig.SslCertificateChain.RootCertificatePublicKey,
                    _environmentConfig.OloConfig.DefaultSslPinningConfig.FallbackSslCertificateChain.LeafCertificatePublicKey,
                    _environmentConfig.OloConfig.DefaultSslPinningConfig.FallbackSslCertificateChain.IntermediateCertificatePublicKey,
                    _environmentConfig.OloConfig.DefaultSslPinningConfig.FallbackSslCertificateChain.RootCertificatePublicKey))
                .AddGroupParameters(new RemoteConfigFeatureTogglesGroupParameters(
                    IsDispatchEnabled,
                    IsTableSideEnabled,
                    IsBasketDiscountCodeEnabled,
                    IsProductForRegisteredUsersOnlyEnabled,
                    IsCurbsideUserArrivalNotificationEnabled,
                    IsPickupWindowUserArrivalNotificationEnabled,
                    IsGiftCardsPaymentEnabled,
                    IsAnalyticsNapkynChangesEnabled))
                .AddGroupParameters(new RemoteConfigDynamicImagesGroupParameters(
                     HomeHeroImageUrl,
                     WelcomeHeroImageUrl,
                     ShouldUnlockRewardIconBeVisible))
                .AddGroupParameters(new RemoteConfigSuggestedSellGroupParameters(
                    _sgslTestGroup))
                .Build();
        }
    }
}
