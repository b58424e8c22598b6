/*
 * Wires the Android presentation layer into app startup. Register first lets four bootstrappers
 * register their services in a fixed order: platform, platform infrastructure, application, then
 * presentation. It then adds Android-specific services to the shared IoC container and hands the
 * image-name-to-drawable mapping to ImageSourceMapper. Startup later runs the same four
 * bootstrappers' startup step. Several factories read IEnvironmentConfig and other services from
 * the container when they run, so those must be registered before these services are first
 * resolved.
 */
using System.Collections.Generic;
using WelneRo.Framework.Application.Bootstrappers;
using WelneRo.Framework.Bootstrappers;
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.Ioc;
using FlexiMvvm.Operations;
using WelneRo.Framework;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Core.Services.Apple;
using WelneRo.Framework.Core.Services.BarCode;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Recaptcha;
using WelneRo.Framework.Infrastructure.Bootstrappers;
using WelneRo.Framework.Presentation.Services;
using WelneRo.Framework.Presentation.Services.Apple;
using WelneRo.Framework.Presentation.Services.Barcode;
using WelneRo.Framework.Presentation.Services.FreedomPay;
using WelneRo.Framework.Presentation.Services.Location;
using WelneRo.Framework.Presentation.Services.ReCaptcha;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Locations;
using WelneRo.Framework.Presentation.Views.Payments;
using WelneRo.Framework.Presentation.Views.Payments.PaymentDetails;
using IFreedomPayService = WelneRo.Framework.Presentation.Services.IFreedomPayService;

namespace WelneRo.Framework.Presentation.Bootstrappers
{
    public class PlatformPresentationBootstrapper : BootstrapperBase
    {
        public override void Register(BootstrapperConfig config)
        {
            base.Register(config);

            // The same four bootstrappers in the same order are rebuilt in Startup, so keep the
            // two lists in step when adding or reordering one.
            var compositeBootstrapper = new CompositeBootstrapper(
                new PlatformBootstrapper(),
                new PlatformInfrastructureBootstrapper(),
                new ApplicationBootstrapper(),
                new PresentationBootstrapper()
            );

            compositeBootstrapper.Register(config);

            ISimpleIoc simpleIoc = config.GetSimpleIoc();
            // Runs after the composite registration, so these registrations are added on top of
            // what the four bootstrappers registered.
            SetupDependencies(simpleIoc);

            ImageSourceMapper.RegisterImagesSources(SetupImagesSources);
        }

        /// <summary>
        /// Builds a fresh composite rather than reusing the one from Register. No bootstrapper
        /// state carries over between the two phases through this class.
        /// </summary>
        public override void Startup(BootstrapperConfig config)
        {
            base.Startup(config);

            var compositeBootstrapper = new CompositeBootstrapper(
                new PlatformBootstrapper(),
                new PlatformInfrastructureBootstrapper(),
                new ApplicationBootstrapper(),
                new PresentationBootstrapper()
            );

            compositeBootstrapper.Startup(config);
        }

        private void SetupDependencies(ISimpleIoc simpleIoc)
        {
            // Transient, so each resolve builds a new RewardBarcodeService.
            simpleIoc.Register<IBarcodeService>(() => new RewardBarcodeService(), Reuse.Transient);
            simpleIoc.Register<ILocationsNavigationService>(() => new LocationsNavigationService(), Reuse.Singleton);
            // Returns the existing GeolocationService.Instance rather than constructing one, so
            // the container and direct callers share one object.
            simpleIoc.Register<IGeolocationService>(() => GeolocationService.Instance, Reuse.Singleton);

            simpleIoc.ConfigurePaymentDetails(ioc => new PaymentsNavigationService());
            simpleIoc.Register<IAppleService>(() => new AppleService(), Reuse.Singleton);

            // The lambda ignores its ioc argument and reads IEnvironmentConfig from the captured
            // simpleIoc when it runs, taking the URL and API key from RecaptchaConfig.
            simpleIoc.ConfigureRecaptcha(ioc => new RecaptchaServiceConfiguration(simpleIoc.Get<IEnvironmentConfig>().RecaptchaConfig.Url, simpleIoc.Get<IEnvironmentConfig>().RecaptchaConfig.ApiKey));
            // Singleton, so the handler from CreateForOlo is created once, when the service is
            // first resolved, and is kept for the app's lifetime.
            simpleIoc.Register<IRecaptchaEnterpriseService>(() => new RecaptchaEnterpriseService(simpleIoc.Get<RecaptchaServiceConfiguration>(), simpleIoc.Get<WelneRo.Framework.Network.Http.INativeHttpClientHandlerFactory>().CreateForOlo()), Reuse.Singleton);

            // IFreedomPayService here is the Presentation.Services interface picked by the using
            // alias. The service gets the gateway merchant key and the current environment from
            // IEnvironmentConfig when first resolved.
            simpleIoc.Register<IFreedomPayService>(() => new FreedomPayService(simpleIoc.Get<IEnvironmentConfig>().GatewayMerchantConfig.Key, simpleIoc.Get<IEnvironmentConfig>().CurrentEnvironment), Reuse.Singleton);
        }

        /// <summary>
        /// Callback handed to ImageSourceMapper to fill name-to-drawable-id entries. The indexer
        /// overwrites any entry already stored under the same name instead of throwing. Each
        /// non-inverted descriptor maps to a dark drawable and each inverted one to the matching
        /// light drawable.
        /// </summary>
        private void SetupImagesSources(IDictionary<string, int> imageResources)
        {
            imageResources[ImageDescriptor.EmptyStateImage.ImageName] = Resource.Drawable.img_empty_state_dark_120;
            imageResources[ImageDescriptor.EmptyStateInvertedImage.ImageName] = Resource.Drawable.img_empty_state_light_120;
            imageResources[ImageDescriptor.GuestEmptyStateImage.ImageName] = Resource.Drawable.img_guest_empty_state_dark_120;
            imageResources[ImageDescriptor.GuestEmptyStateInvertedImage.ImageName] = Resource.Drawable.img_guest_empty_state_light_120;
        }
    }
}
