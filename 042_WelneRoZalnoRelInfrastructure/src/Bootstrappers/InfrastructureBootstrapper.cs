/*
 * Registers infrastructure services at startup. Register gets the service collection and the
 * simple IoC container from the config, fixes the current culture, and then adds the encryption
 * service and the platform interactions implementation.
 */
using System.Globalization;
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Encryption;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Interfaces;
using WelneRo.ZalnoRel.Infrastructure.Security;
using Microsoft.Extensions.Logging;

namespace WelneRo.ZalnoRel.Infrastructure.Bootstrappers
{
    public class InfrastructureBootstrapper : BootstrapperBase
    {
        public override void Register(BootstrapperConfig config)
        {
            var serviceCollection = config.GetServiceCollection();
            var ioc = config.GetSimpleIoc();

            SetupCulture();

            SetupDependencies(serviceCollection, ioc);
        }

        private void SetupCulture()
        {
            // Fixing the culture to en-US makes culture-sensitive formatting, such as the "F3"
            // duration string in HttpLogFormatter, use a period as the decimal separator instead
            // of following the device locale.
            CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
        }

        private void SetupDependencies(IServiceCollection serviceCollection, ISimpleIoc simpleIoc)
        {
            // The factory resolves IEncryptionKeyProvider from the service provider when the
            // encryption service is created, so that interface must be resolvable from the same
            // container.
            serviceCollection.Add<IEncryptionService, EncryptionService>(serviceProvider =>
                new EncryptionService(serviceProvider.GetRequiredService<IEncryptionKeyProvider>()));

            simpleIoc.Register<PlatformInteractions.IPlatformInteractions>(() => new PlatformInteractions.PlatformInteractions());
        }
    }
}
