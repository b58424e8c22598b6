using FlexiMvvm.Ioc;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Encryption;
using WelneRo.Framework.Infrastructure.Browser;
using WelneRo.Framework.Infrastructure.Clipboard;
using WelneRo.Framework.Infrastructure.Connectivity;
using WelneRo.Framework.Infrastructure.DeviceInfo;
using WelneRo.Framework.Infrastructure.Dispatchers;
using WelneRo.Framework.Infrastructure.Email;
using WelneRo.Framework.Infrastructure.Preferences;
using WelneRo.Framework.Infrastructure.PlatformInteractrions;
using WelneRo.Framework.Infrastructure.Security;
using WelneRo.Framework.Infrastructure.Sharing;
using Microsoft.Extensions.DependencyInjection;

namespace WelneRo.Framework.Infrastructure.Bootstrappers
{
    /// <summary>
    /// Register framework services.
    /// </summary>
    public static class FrameworkBootstrapperExtensions
    {
        /// <summary>
        /// Register <see cref="IConnectivity"/> service.
        /// </summary>
        /// <param name="simpleIoc">DI container.</param>
        /// <returns>simple IoC.</returns>
        public static ISimpleIoc AddConnectivity(this ISimpleIoc simpleIoc)
        {
            simpleIoc.Register<IConnectivity>(() =>
            {
                var connectivity = new ConnectivityAdapter();

                return connectivity;
            }, Reuse.Singleton);

            return simpleIoc;
        }

        /// <summary>
        /// Register <see cref="IDeviceInfoService"/> service.
        /// </summary>
        /// <param name="simpleIoc">DI container.</param>
        /// <returns>simple IoC.</returns>
        public static ISimpleIoc AddDeviceInfo(this ISimpleIoc simpleIoc)
        {
            simpleIoc.Register<IDeviceInfoService>(() =>
            {
                // Resolved inside the factory, so IEnvironmentConfig must be registered before the
                // first IDeviceInfoService is requested, not before this call.
                var config = simpleIoc.Get<IEnvironmentConfig>();
                var deviceInfoService = new DeviceInfoService(config);

                return deviceInfoService;
            }, Reuse.Singleton);

            return simpleIoc;
        }

        /// <summary>
        /// Register <see cref="IPreferences"/> service.
        /// </summary>
        /// <param name="simpleIoc">DI container.</param>
        /// <returns>simple IoC.</returns>
        public static ISimpleIoc AddPreferences(this ISimpleIoc simpleIoc)
        {
            simpleIoc.Register<Xamarin.Essentials.Interfaces.IPreferences>(() =>
            {
                return new PreferencesAdapter();
            }, Reuse.Singleton);

            return simpleIoc;
        }

        /// <summary>
        /// Register <see cref="IEncryptionService"/> service.
        /// </summary>
        /// <param name="simpleIoc">DI container.</param>
        /// <returns>simple IoC.</returns>
        public static ISimpleIoc AddSecurity(this ISimpleIoc simpleIoc)
        {
            // Transient, so a new EncryptionService and key provider lookup happen on every
            // resolve.
            simpleIoc.Register<IEncryptionService>(() =>
            {
                // Throws at resolve time when no IEncryptionKeyProvider is registered.
                var keyProvider = simpleIoc.GetRequiredService<IEncryptionKeyProvider>();
                return new EncryptionService(keyProvider);
            }, Reuse.Transient);

            return simpleIoc;
        }

        /// <summary>
        /// Register <see cref="IPlatformInteractions"/> service.
        /// </summary>
        /// <param name="simpleIoc">DI container.</param>
        /// <returns>simple IoC.</returns>
        public static ISimpleIoc AddPlatformInteractions(this ISimpleIoc simpleIoc)
        {
            // Transient, so each resolve gets a new PlatformInteractions.
            simpleIoc.Register<IPlatformInteractions>(() =>
            {
                var platformInteractions = new PlatformInteractions();

                return platformInteractions;
            }, Reuse.Transient);

            return simpleIoc;
        }

        /// <summary>
        /// Register <see cref="IDispatcher"/> service.
        /// </summary>
        /// <param name="simpleIoc">DI container.</param>
        /// <returns>simple IoC.</returns>
        public static ISimpleIoc AddDispatchers(this ISimpleIoc simpleIoc)
        {
            simpleIoc.Register<IDispatcher>(() =>
            {
                var dispatcher = new DispatcherAdapter();

                return dispatcher;
            }, Reuse.Singleton);

            return simpleIoc;
        }

        /// <summary>
        /// Register <see cref="IShare"/> service.
        /// </summary>
        /// <param name="simpleIoc">DI container.</param>
        /// <returns>simple IoC.</returns>
        public static ISimpleIoc AddSharing(this ISimpleIoc simpleIoc)
        {
            simpleIoc.Register<IShare>(() =>
            {
                var share = new ShareAdapter();

                return share;
            }, Reuse.Singleton);

            return simpleIoc;
        }

        /// <summary>
        /// Register <see cref="IClipboard"/> service.
        /// </summary>
        /// <param name="simpleIoc">DI container.</param>
        /// <returns>simple IoC.</returns>
        public static ISimpleIoc AddClipboard(this ISimpleIoc simpleIoc)
        {
            simpleIoc.Register<IClipboard>(() =>
            {
                var clipboard = new ClipboardAdapter();

                return clipboard;
            }, Reuse.Singleton);

            return simpleIoc;
        }

        /// <summary>
        /// Register <see cref="IEmailAdapter"/> service.
        /// </summary>
        /// <param name="simpleIoc">DI container.</param>
        /// <returns>simple IoC.</returns>
        public static ISimpleIoc AddEmail(this ISimpleIoc simpleIoc)
        {
            // Transient, so each resolve gets a new EmailAdapter.
            simpleIoc.Register<IEmailAdapter>(() =>
            {
                return new EmailAdapter();
            }, Reuse.Transient);

            return simpleIoc;
        }

        /// <summary>
        /// Register <see cref="IBrowser"/> service.
        /// </summary>
        /// <param name="simpleIoc">DI container.</param>
        /// <returns>simple IoC.</returns>
        public static ISimpleIoc AddBrowser(this ISimpleIoc simpleIoc)
        {
            simpleIoc.Register<IBrowser>(() =>
            {
                return new BrowserAdapter();
            }, Reuse.Singleton);

            return simpleIoc;
        }
    }
}
