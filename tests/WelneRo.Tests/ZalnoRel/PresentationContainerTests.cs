/*
 * Builds the ZalnoRel dependency container and checks two things: the entry view model's
 * first-start command sends exactly one navigation, to the welcome screen, and the main screens'
 * view models can be resolved. BuildContainer registers the environment config, the logger factory
 * and the DispatchProxy recorders directly on the SimpleIoc. It then runs the composite
 * bootstrapper over the same ServiceCollection and container. All four navigation recorders write
 * into the one queue the test polls, while every other recorder gets its own queue that is never
 * read. The data directory comes from an environment variable that is swapped for the run and
 * restored afterwards.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Navigation;
using WelneRo.ZalnoRel.Application.Bootstrappers;
using WelneRo.ZalnoRel.Common.Bootstrappers;
using WelneRo.ZalnoRel.Framework.Customization.Bootstrappers;
using WelneRo.ZalnoRel.Infrastructure.Bootstrappers;
using WelneRo.ZalnoRel.Presentation.Bootstrappers;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels;
using WelneRo.ZalnoRel.Presentation.ViewModels.Home;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Presentation.ViewModels.Menu;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards;
using WelneRo.ZalnoRel.Presentation.ViewModels.StoreDetails;
using Xunit;
using App = WelneRo.ZalnoRel.Application;

namespace WelneRo.Tests.ZalnoRel
{
    /// <summary>
    /// ZalnoRel's container as EntryBootstrapper joins its children; the Android platform half
    /// (PlatformBootstrapper: navigation, dialogs, device services) is replaced by recorders.
    /// </summary>
    public class PresentationContainerTests
    {
        [Fact]
        public async Task Entry_view_model_sends_a_first_start_to_welcome_and_main_screens_resolve()
        {
            // A fresh device: no stored session from other tests.
            var dataDir = Environment.GetEnvironmentVariable("WELNERO_DATA_DIR");
            // Points the data directory at a new, empty temp folder so no stored session affects
            // the first-start decision. The finally block puts back the saved value, and restoring
            // null removes the variable again.
            Environment.SetEnvironmentVariable("WELNERO_DATA_DIR", Directory.CreateTempSubdirectory().FullName);
            var navigation = new ConcurrentQueue<string>();
            var ioc = BuildContainer(navigation);
            try
            {
                // The test does not assume the navigation is recorded before Execute returns; the
                // poll below waits for it.
                ioc.Get<EntryViewModel>().NavigateToInitialScreenCommand.Execute(false);

                // Polls up to 100 times at 50 ms each, about five seconds, and stops as soon as
                // any navigation name is queued. If nothing arrives, the assertion below fails
                // against an empty array.
                for (var i = 0; i < 100 && navigation.IsEmpty; i++)
                {
                    await Task.Delay(50);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("WELNERO_DATA_DIR", dataDir);
            }

            // The queue must hold exactly one name. A second navigation, or one to any other
            // screen, fails this comparison. Only method names are recorded, so arguments are not
            // checked.
            Assert.Equal(new[] { nameof(INavigationService.NavigateToWelcome) }, navigation.ToArray());
            // Each of these resolutions shows that the bootstrappers plus the recorders supply
            // every dependency that screen's view model needs.
            Assert.NotNull(ioc.Get<MainViewModel>());
            Assert.NotNull(ioc.Get<HomeViewModel>());
            Assert.NotNull(ioc.Get<MenuViewModel>());
            Assert.NotNull(ioc.Get<RewardsViewModel>());
            Assert.NotNull(ioc.Get<OrderCheckoutViewModel>());
            Assert.NotNull(ioc.Get<StoreDetailsViewModel>());
        }

        /// <summary>
        /// The config is given the same ServiceCollection and SimpleIoc before Register runs, so
        /// the bootstrappers add their services to the container this method returns.
        /// </summary>
        private static ISimpleIoc BuildContainer(ConcurrentQueue<string> navigation)
        {
            var services = new ServiceCollection();
            var ioc = new SimpleIoc(services);
            var config = new BootstrapperConfig();
            config.SetServiceCollection(services);
            config.SetSimpleIoc(ioc);

            // EntryBootstrapper's own part: the environment config and the logger factory.
            ioc.Register<IEnvironmentConfig>(() => new WelneRo.ZalnoRel.Droid.Configuration.EnvironmentConfig(), Reuse.Singleton);
            // NullLoggerFactory discards all logging, so view models can create loggers without
            // any output.
            ioc.Register<ILoggerFactory>(() => NullLoggerFactory.Instance, Reuse.Singleton);

            // PlatformBootstrapper's registrations.
            ioc.Register(() => Recorder<INavigationService>(navigation), Reuse.Singleton);
            // The navigation interfaces share the caller's queue, so whichever one the view model
            // calls, the method name ends up in the queue the test reads.
            ioc.Register(() => Recorder<IDispatchFlowNavigationService>(navigation), Reuse.Singleton);
            ioc.Register(() => Recorder<IFrameworkNavigationService>(navigation), Reuse.Singleton);
            ioc.Register(() => Recorder<IDeepLinksNavigationService>(navigation), Reuse.Singleton);
            // Passing null gives each of these recorders a fresh private queue. Their calls are
            // recorded but never inspected.
            ioc.Register(() => Recorder<App.DeviceInfo.IDeviceInfoService>(null), Reuse.Singleton);
            ioc.Register(() => Recorder<WelneRo.ZalnoRel.Infrastructure.Dialogs.IUserDialog>(null), Reuse.Singleton);
            ioc.Register(() => Recorder<App.Facebook.IFacebookService>(null), Reuse.Singleton);
            ioc.Register(() => Recorder<App.Services.Location.IGeolocationService>(null), Reuse.Singleton);
            ioc.Register(() => Recorder<App.Services.InAppNotification.IInAppNotificationService>(null), Reuse.Singleton);
            ioc.Register(() => Recorder<App.Services.Barcode.IBarcodeService>(null), Reuse.Singleton);
            ioc.Register(() => Recorder<App.Services.AppStore.IAppStoreService>(null), Reuse.Singleton);
            ioc.Register(() => Recorder<App.Services.Concurrency.ISchedulerProvider>(null), Reuse.Singleton);
            ioc.Register(() => Recorder<App.Services.Britefen.IBritefenService>(null), Reuse.Singleton);

            // Runs the child bootstrappers against the config in the order listed, after the
            // recorders above are already registered.
            new CompositeBootstrapper(new IBootstrapper[]
            {
                new FrameworkCustomizationBootstrapper(),
                new FrameworkCustomizationPlatformBootstrapper(),
                new CommonBootstrapper(),
                new InfrastructureBootstrapper(),
                new PlatformInfrastructureBootstrapper(),
                new ApplicationBootstrapper(),
                new PresentationBootstrapper(),
            }).Register(config);
            return ioc;
        }

        private static T Recorder<T>(ConcurrentQueue<string> calls)
        {
            // DispatchProxy.Create builds a type that implements T and routes every call to
            // CallRecorder.Invoke; T must be an interface. The cast through object is needed
            // because T and CallRecorder are unrelated at compile time.
            var proxy = DispatchProxy.Create<T, CallRecorder>();
            ((CallRecorder)(object)proxy).Calls = calls ?? new ConcurrentQueue<string>();
            return proxy;
        }

        /// <summary>
        /// Records each call's name and returns the default (a completed task for async members).
        /// </summary>
        public class CallRecorder : DispatchProxy
        {
            public ConcurrentQueue<string> Calls { get; set; }

            /// <summary>
            /// Every call is enqueued by method name, including property accessors such as
            /// get_Name, before a default result is built from the return type.
            /// </summary>
            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                Calls.Enqueue(targetMethod.Name);
                var type = targetMethod.ReturnType;
                if (type == typeof(Task))
                {
                    return Task.CompletedTask;
                }

                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
                {
                    // For Task<int> this creates 0, and for Task<string> it leaves null.
                    // Task.FromResult<T> is built by reflection because T is only known at run
                    // time.
                    var result = type.GenericTypeArguments[0].IsValueType ? Activator.CreateInstance(type.GenericTypeArguments[0]) : null;
                    return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(type.GenericTypeArguments[0]).Invoke(null, new[] { result });
                }

                // Other value types get a default instance, such as false for bool or 0 for int.
                // Void and reference types get null.
                return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
        }
    }
}
