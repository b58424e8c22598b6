/*
 * Registers the Android implementations of application services in two containers taken from the
 * bootstrap config, then assigns dialog theme styles and registers image sources. Register runs
 * these three steps in that order. Simple-container factories take no arguments and resolve any
 * dependency from that container themselves. Navigation services go into the service collection,
 * whose factories receive a provider, which lets the framework navigation service resolve its
 * activity provider. Each registration marks its instance as shared (Singleton) or as built anew
 * on every resolve (Transient).
 */
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Navigation;
using WelneRo.Framework.Theme;
using WelneRo.ZalnoRel.Application.DeviceInfo;
using WelneRo.ZalnoRel.Application.Facebook;
using WelneRo.ZalnoRel.Application.Services.Britefen;
using WelneRo.ZalnoRel.Application.Services.AppStore;
using WelneRo.ZalnoRel.Application.Services.Barcode;
using WelneRo.ZalnoRel.Application.Services.Concurrency;
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Droid.Navigation;
using WelneRo.ZalnoRel.Droid.Serices.Facebook;
using WelneRo.ZalnoRel.Droid.Services.Britefen;
using WelneRo.ZalnoRel.Droid.Services.AppStore;
using WelneRo.ZalnoRel.Droid.Services.Barcode;
using WelneRo.ZalnoRel.Droid.Services.Concurrency;
using WelneRo.ZalnoRel.Droid.Services.InAppNotification;
using WelneRo.ZalnoRel.Droid.Services.Location;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Infrastructure.Dialogs;
using WelneRo.ZalnoRel.Droid.Infrastructure.Dialogs;
using WelneRo.ZalnoRel.Presentation.Navigation;

namespace WelneRo.ZalnoRel.Droid.Bootstrappers
{
    public class PlatformBootstrapper : BootstrapperBase
    {
        public override void Register(BootstrapperConfig config)
        {
            var serviceCollection = config.GetServiceCollection();
            var simpleIoc = config.GetSimpleIoc();

            // Dependencies are registered first. Theme and image setup only call static registries
            // and take nothing from the containers.
            SetupDependencies(serviceCollection, simpleIoc);
            SetupTheme();
            ImageSourceMapper.RegisterImagesSources();
        }

        private void SetupDependencies(IServiceCollection serviceCollection, ISimpleIoc simpleIoc)
        {
            // The factory runs when the service is first resolved, not here, so IEnvironmentConfig
            // only has to be registered in the simple container by then. As a singleton, the one
            // DeviceInfoService built keeps that config for its lifetime.
            simpleIoc.Register<IDeviceInfoService>(() => new Services.DeviceInfo.DeviceInfoService(simpleIoc.Get<IEnvironmentConfig>()),
                FlexiMvvm.Ioc.Reuse.Singleton);
            simpleIoc.Register<IUserDialog>(() => new UserDialog(), FlexiMvvm.Ioc.Reuse.Singleton);
            
            serviceCollection
                .Add<INavigationService, AppNavigationService>(_ => new AppNavigationService(),
                    FlexiMvvm.Ioc.Reuse.Singleton);
            // Transient: each resolve builds a new DispatchFlowNavigationService, so no state
            // carries over between separate resolves.
            serviceCollection
                .Add<IDispatchFlowNavigationService, DispatchFlowNavigationService>(
                    _ => new DispatchFlowNavigationService(),
                    FlexiMvvm.Ioc.Reuse.Transient);
            // The factory gets the provider and resolves IActivityProvider when the service is
            // first created. GetRequiredService expects an IActivityProvider registration to exist
            // at that point. As a singleton, this navigation service keeps that one activity
            // provider for its whole life.
            serviceCollection
                .Add<IFrameworkNavigationService, AppFrameworkNavigationService>(provider =>
                        new AppFrameworkNavigationService(provider.GetRequiredService<IActivityProvider>()),
                    FlexiMvvm.Ioc.Reuse.Singleton);
            serviceCollection
                .Add<IDeepLinksNavigationService, DeepLinksNavigationService>(_ => new DeepLinksNavigationService(),
                    FlexiMvvm.Ioc.Reuse.Singleton);

            simpleIoc.Register<IFacebookService>(() => new FacebookService(), FlexiMvvm.Ioc.Reuse.Singleton);
            // The factory returns the existing GeolocationService.Instance rather than creating an
            // object. The container and any direct user of Instance therefore share the same
            // object.
            simpleIoc.Register<IGeolocationService>(() => GeolocationService.Instance, FlexiMvvm.Ioc.Reuse.Singleton);
            simpleIoc.Register<IInAppNotificationService>(() => new InAppNotificationService(), FlexiMvvm.Ioc.Reuse.Singleton);

            // Transient registrations, here and for the app store and scheduler services below,
            // give each resolver its own new instance. The Britefen service after them is again a
            // single shared instance.
            simpleIoc.Register<IBarcodeService>(() => new RewardBarcodeService(), FlexiMvvm.Ioc.Reuse.Transient);

            simpleIoc.Register<IAppStoreService>(() => new AppStoreService(), FlexiMvvm.Ioc.Reuse.Transient);
            simpleIoc.Register<ISchedulerProvider>(() => new SchedulerProvider(), FlexiMvvm.Ioc.Reuse.Transient);
            simpleIoc.Register<IBritefenService>(() => new BritefenService(),
                FlexiMvvm.Ioc.Reuse.Singleton);
        }

        /// <summary>
        /// Maps dialog and screen theme keys to Android style resources. Several keys share a
        /// style; for example, OrderReview and FeeDetails both map to DialogTheme.
        /// </summary>
        private void SetupTheme()
        {
            ThemeManager.SetTheme("UpsellPicker", WelneRo.ZalnoRel.Droid.Resource.Style.AlertDialogTheme);
            ThemeManager.SetTheme("LocationList", WelneRo.ZalnoRel.Droid.Resource.Style.LocationListTheme);
            ThemeManager.SetTheme("OrderReview", WelneRo.ZalnoRel.Droid.Resource.Style.DialogTheme);
            ThemeManager.SetTheme("OrderCheckout", WelneRo.ZalnoRel.Droid.Resource.Style.OrderCheckoutTheme);
            ThemeManager.SetTheme("OrderConfirmation", Droid.Resource.Style.OrderConfirmationTheme);
            ThemeManager.SetTheme("FeeDetails", WelneRo.ZalnoRel.Droid.Resource.Style.DialogTheme);
            ThemeManager.SetTheme("DateTimePicker", WelneRo.ZalnoRel.Droid.Resource.Style.DatetimePicker);
            ThemeManager.SetTheme("PickupTime", WelneRo.ZalnoRel.Droid.Resource.Style.ScheduleTimeTheme);
            ThemeManager.SetTheme("Maintenance", WelneRo.ZalnoRel.Droid.Resource.Style.FullScreenDialog);
            ThemeManager.SetTheme("Menu", WelneRo.ZalnoRel.Droid.Resource.Style.MenuDialogTheme);
            ThemeManager.SetTheme("CouponCode", WelneRo.ZalnoRel.Droid.Resource.Style.Coupon);
            ThemeManager.SetTheme("InformationDetails", WelneRo.ZalnoRel.Droid.Resource.Style.InformationDetailsDialog);
            ThemeManager.SetTheme("RewardsDescription", WelneRo.ZalnoRel.Droid.Resource.Style.RewardsDescriptionDialog);
            ThemeManager.SetTheme("CustomerSatisfactionSurvey", WelneRo.ZalnoRel.Droid.Resource.Style.CustomerSatisfactionSurveyTheme);
        }
    }
}
