/*
 * Wires the presentation layer into the dependency container. Register runs first: after the base
 * registrations it adds a singleton feature-toggle config, then shared presentation services
 * (operation factory, validators, interactors), then a transient factory for each view model. It
 * ends by pointing the static lifecycle view model provider at the same container. Startup runs
 * later: after the base startup, it gets a provider from the service collection and fills the
 * shared deep link registry with handlers. Dependencies are fetched inside the factory lambdas, so
 * they are looked up when a factory runs, not when it is registered.
 */
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using FluentValidation;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.Apple;
using WelneRo.Framework.Core.Services.Authentication.SignInApple;
using WelneRo.Framework.Core.Services.Authentication.SignInCredentials;
using WelneRo.Framework.Core.Services.Authentication.SignInFacebook;
using WelneRo.Framework.Core.Services.Authentication.SignInGuest;
using WelneRo.Framework.Core.Services.Authentication.SignUp;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Core.Services.ComboBundle.Commands;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Facebook;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.LinkOutService;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.Order.OrderTransfer;
using WelneRo.Framework.Core.Services.Rewards;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Core.Services.User.Commands;
using WelneRo.Framework.Infrastructure.PlatformInteractrions;
using WelneRo.Framework.PushNotifications;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.CallToActions;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.DynamicImages;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Account;
using WelneRo.Framework.Presentation.Views.Locations;
using WelneRo.Framework.Presentation.Views.Locations.ChangeLocationConfirmation;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.Ordering.ChangeOrderConfiguration;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts;
using WelneRo.Framework.Presentation.Views.Ordering.OrderReview;
using WelneRo.Framework.Presentation.Views.OrderBar;
using WelneRo.Framework.Presentation.Views.RecentsAndFavorites;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.RemoteConfig;
using WelneRo.Framework.SuggestedSell;
using WelneRo.Framework.User;
using WelneRo.Framework.User.Session;
using WelneRo.Mitenex.Application.Services.Authentication.SignInCredentials;
using WelneRo.Mitenex.Application.Services.Authentication.SignInFacebook;
using WelneRo.Mitenex.Application.Services.Authentication.SignInApple;
using WelneRo.Mitenex.Application.Services.Authentication.SignUp;
using WelneRo.Mitenex.Application.Services.Rewards.LoyaltyProgram;
using WelneRo.Mitenex.Presentation.Navigation;
using WelneRo.Mitenex.Presentation.Operations;
using WelneRo.Mitenex.Presentation.ViewModels;
using WelneRo.Mitenex.Presentation.ViewModels.Account;
using WelneRo.Mitenex.Presentation.ViewModels.Login;
using WelneRo.Mitenex.Presentation.ViewModels.Menu;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup.ViewAllComboProducts;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.SelectProduct;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.Tacos;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectModifier;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectSize;
using WelneRo.Mitenex.Presentation.ViewModels.MealNotMade;
using WelneRo.Mitenex.Presentation.ViewModels.NameMeal;
using WelneRo.Mitenex.Presentation.ViewModels.NewFeatures;
using WelneRo.Mitenex.Presentation.ViewModels.Onboarding;
using WelneRo.Mitenex.Presentation.ViewModels.Order;
using WelneRo.Mitenex.Presentation.ViewModels.ForgotPassword;
using WelneRo.Mitenex.Presentation.ViewModels.Rewards;
using WelneRo.Mitenex.Presentation.ViewModels.Rewards.LoyaltyProgramDetails;
using WelneRo.Mitenex.Presentation.ViewModels.SideBar;
using WelneRo.Mitenex.Presentation.ViewModels.SignUp;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;
using WelneRo.Mitenex.Presentation.DeepLinks;
using Microsoft.Extensions.Logging;
using System;
using Xamarin.Essentials.Interfaces;
using PreferredLocationViewModel = WelneRo.Mitenex.Presentation.ViewModels.Onboarding.PreferredLocationViewModel;
using IMitenexMenuNavigationService = WelneRo.Mitenex.Presentation.ViewModels.Menu.IMitenexMenuNavigationService;
using Reuse = FlexiMvvm.Ioc.Reuse;

namespace WelneRo.Mitenex.Presentation.Bootstrappers
{
    /// <summary>
    /// Holds no fields: all of its work is done through the two containers taken from
    /// BootstrapperConfig, so any state it sets up lives in those containers and in the static view
    /// model provider.
    /// </summary>
    public class PresentationBootstrapper : BootstrapperBase
    {
        /// <summary>
        /// The four setup steps share one ISimpleIoc instance. Reordering them does not change
        /// which types can be resolved, because registrations only store factories. It does matter
        /// that all of them finish before anything resolves a view model.
        /// </summary>
        public override void Register(BootstrapperConfig config)
        {
            // The base registrations come first so that the services the factories below ask for
            // are already in place when any of those factories first runs.
            base.Register(config);
            var serviceCollection = config.GetServiceCollection();
            var simpleIoc = config.GetSimpleIoc();
            // Registered before the other steps, although none of the factories shown here ask for
            // IToggleFeatureConfig.
            SetupToggleFeatures(simpleIoc);
            SetupDependencies(serviceCollection, simpleIoc);
            // Each view model is registered under its concrete type, so views resolve
            // SignUpViewModel, RewardsViewModel and so on directly rather than through interfaces.
            SetupViewModels(simpleIoc);
            // simpleIoc is passed where an IServiceProvider is expected, so the view model factory
            // resolves from this same container.
            SetupViewModelProvider(simpleIoc);
        }

        /// <summary>
        /// With Singleton reuse the lambda's ToggleFeatureConfig is shared by every consumer
        /// instead of being rebuilt on each Get.
        /// </summary>
        private void SetupToggleFeatures(ISimpleIoc simpleIoc)
        {
            simpleIoc.Register<IToggleFeatureConfig>(() => new ToggleFeatureConfig(), Reuse.Singleton);
        }

        /// <summary>
        /// Takes both containers because IOperationFactory is added to the service collection while
        /// everything else goes into simpleIoc. The interactor and view model factories still fetch
        /// IOperationFactory through simpleIoc.Get.
        /// </summary>
        private void SetupDependencies(IServiceCollection serviceCollection, ISimpleIoc simpleIoc)
        {
            // Shared presenation dependencies.
            serviceCollection.Add<IOperationFactory, OperationFactory>(serviceProvider =>
              new OperationFactory(simpleIoc, new ApplicationErrorHandler()), Reuse.Transient);

            // Singleton so that SideBarViewModel and SideBarMenuViewModel, both transient, are
            // built with the same mediator instance and can talk through it.
            simpleIoc.Register<ISideBarMediator>(() => new SideBarMediator(), Reuse.Singleton);
            // The three validators are transient and typed by the view model they check.
            // LoginViewModel, SignUpViewModel and ForgotPasswordViewModel each ask for their own
            // IValidator<T> in SetupViewModels.
            simpleIoc.Register<IValidator<SignUpViewModel>>(() => new SignUpViewModelValidator(), Reuse.Transient);
            simpleIoc.Register<IValidator<LoginViewModel>>(() => new LoginViewModelValidator(), Reuse.Transient);
            simpleIoc.Register<IValidator<ForgotPasswordViewModel>>(() => new ForgotPasswordViewModelValidator(), Reuse.Transient);
            // Consumers that ask for IRewardCostFormatter get a RewardsCurrencyFormatter; the
            // interface and class names differ, so look here when tracing where reward costs are
            // formatted.
            simpleIoc.Register<IRewardCostFormatter>(() => new RewardsCurrencyFormatter(), Reuse.Transient);
            // Transient, so each WelcomeViewModel built below gets a fresh WelcomeInteractor, and
            // with it fresh transient dependencies such as IOperationFactory.
            simpleIoc.Register<IWelcomeInteractor>(() =>
                new WelcomeInteractor(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IChangeLocationConfirmationInteractor>(),
                    simpleIoc.Get<IChangeOrderConfigurationInteractor>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<ICleanUpOrderStateCommand>(),
                    simpleIoc.Get<IUserInteractionService>()
                    ),
            Reuse.Transient);
            // AvailableRewardsViewModel is the consumer shown here; it receives a new
            // OrderRewardsInteractor per view model, built with the set and remove reward
            // commands.
            simpleIoc.Register<IOrderRewardsInteractor>(() =>
                new OrderRewardsInteractor(
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IUserInteractionService>(),
                    simpleIoc.Get<IRewardsNavigationService>(),
                    simpleIoc.Get<ISetRewardCommand>(),
                    simpleIoc.Get<IRemoveRewardCommand>()),
            Reuse.Transient);

            // The combo bundle container is named with its full namespace here, while the
            // interactor below uses the short name.
            simpleIoc.Register<IExtraComboBundleInteractor>(
                    () => new ExtraComboBundleInteractor(
                            simpleIoc.Get<ICreateComboBundleCommand>(),
                            simpleIoc.Get<IRetrieveComboBundleCommand>(),
                            simpleIoc.Get<WelneRo.Framework.Core.Services.ComboBundle.IComboBundleContainer>(),
                            simpleIoc.Get<INavigationService>(),
                            simpleIoc.Get<IUserInteractionService>(),
                            simpleIoc.Get<ISchedulerProvider>()
                    ),
                    Reuse.Transient);

            // Injected only into ViewAllComboProductsViewModel in this file, one new instance per
            // view model.
            simpleIoc.Register<IViewAllComboProductsInteractor>(
                 () => new ViewAllComboProductsInteractor(
                         simpleIoc.Get<IComboBundleContainer>(),
                         simpleIoc.Get<INavigationService>(),
                         simpleIoc.Get<ISchedulerProvider>()
                 ),
                 Reuse.Transient);

            // The interface is mapped to the Mitenex-specific class. It takes the Mitenex menu
            // navigation service from the alias above, not the framework one.
            simpleIoc.Register<IEditProductInteractor>(() =>
                new MitenexEditProductInteractor(
                    simpleIoc.Get<IMitenexMenuNavigationService>(),
                    simpleIoc.Get<IUserInteractionService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IDuplicateProductCommand>(),
                    simpleIoc.Get<IDeleteProductCommand>(),
                    simpleIoc.Get<IAddFavoriteProductCommand>(),
                    simpleIoc.Get<IRemoveFavoriteProductCommand>(),
                    simpleIoc.Get<ICreateNewOrderCommand>(),
                    simpleIoc.Get<IRebuildCartCommand>(),
                    simpleIoc.Get<WelneRo.Framework.Presentation.Views.Ordering.IInvalidOrderTimeInteractor>()),
                Reuse.Transient);

            // The order review interactor is also the Mitenex class, but it takes the framework
            // IMenuNavigationService, not the Mitenex alias.
            simpleIoc.Register<IOrderReviewInteractor>(() =>
                new MitenexOrderReviewInteractor(
                    simpleIoc.Get<IMenuService>(),
                    simpleIoc.Get<IMenuNavigationService>()),
                Reuse.Transient);
        }

        /// <summary>
        /// The Register calls here pass only a lambda, so each view model is keyed by the lambda's
        /// return type. All of them use Transient reuse, so each resolution builds a new view model
        /// with its own dependency graph.
        /// </summary>
        private void SetupViewModels(ISimpleIoc simpleIoc)
        {
            // shared ViewModels.
            simpleIoc.Register(() =>
                new EntryViewModel(
                    simpleIoc.Get<WelneRo.Framework.AppStartup.IAppStartupService>(),
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<ISessionInfoContainer>(),
                    simpleIoc.Get<IApplicationContextService>(),
                    simpleIoc.Get<IVersionTracking>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IAppleService>()),
                Reuse.Transient);
            // WelcomeViewModel takes the concrete MenuDeepLinkHandler rather than an interface. In
            // this file that type is registered only in AddDeepLinkHandlers during Startup, so
            // resolving this view model depends on Startup having run. It also receives both menu
            // navigation services: IMitenexMenuNavigationService through the alias and the
            // framework ones by name.
            simpleIoc.Register(() => 
                new WelcomeViewModel(
                    simpleIoc.Get<IGetFavoriteProductsCommand>(),
                    simpleIoc.Get<IGetFavoriteProductsObservableCommand>(),
                    simpleIoc.Get<IRemoveFavoriteProductCommand>(),
                    simpleIoc.Get<IAddProductCommand>(),
                    simpleIoc.Get<IGetRecentOrdersCommand>(),
                    simpleIoc.Get<IReorderCommand>(),
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IMitenexMenuNavigationService>(),
                    simpleIoc.Get<IFacebookService>(),
                    simpleIoc.Get<IUserShortProfileService>(),
                    simpleIoc.Get<IGeolocationService>(),
                    simpleIoc.Get<IMenuService>(),
                    simpleIoc.Get<IOrderingStateService>(),
                    simpleIoc.Get<ISchedulerProvider>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<ILoggerFactory>(),
                    simpleIoc.Get<IOrderBarInteractor>(),
                    simpleIoc.Get<IRewardsNavigationService>(),
                    simpleIoc.Get<IWelcomeInteractor>(),
                    simpleIoc.Get<ISessionInfoContainer>(),
                    simpleIoc.Get<ISignInGuestService>(),
                    simpleIoc.Get<WelneRo.Framework.Core.Services.User.IUserService>(),
                    simpleIoc.Get<IUserInteractionService>(),
                    simpleIoc.Get<IPushNotificationsPermissionRequester>(),
                    simpleIoc.Get<IUserTrackingPermissionRequester>(),
                    simpleIoc.Get<IRemoteConfigService>(),
                    simpleIoc.Get<IRecentsAndFavoritesInteractor>(),
                    simpleIoc.Get<IOrderRepository>(),
                    simpleIoc.Get<IOrderingNavigationService>(),
                    simpleIoc.Get<IDynamicImagesService>(),
                    simpleIoc.Get<ICallToActionsService>(),
                    simpleIoc.Get<MenuDeepLinkHandler>(),
                    simpleIoc.Get<ISuggestedSellService>(),
                    simpleIoc.Get<IApplicationContextService>()),
                Reuse.Transient);
            // LoginViewModel receives its own transient validator, so validation rules are set by
            // LoginViewModelValidator, not by the view model.
            simpleIoc.Register(() => 
                new LoginViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<ISignInFacebookService>(),
                    simpleIoc.Get<ISignInCredentialsService>(),
                    simpleIoc.Get<WelneRo.Framework.Core.Services.Facebook.IFacebookService>(),
                    simpleIoc.Get<ISignInAppleService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<ILoggerFactory>(),
                    simpleIoc.Get<IValidator<LoginViewModel>>(),
                    simpleIoc.Get<IUserInteractionService>()),
                Reuse.Transient);
            // SignUpViewModel needs both the sign-in services and the raw Facebook and Apple
            // services. Any change to those constructors must keep this argument order.
            simpleIoc.Register(() =>
                new SignUpViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<ISignUpService>(),
                    simpleIoc.Get<ISignInFacebookService>(),
                    simpleIoc.Get<IFacebookService>(),
                    simpleIoc.Get<ISignInAppleService>(),
                    simpleIoc.Get<IAppleService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<ILoggerFactory>(),
                    simpleIoc.Get<IValidator<SignUpViewModel>>(),
                    simpleIoc.Get<WelneRo.Framework.Infrastructure.PlatformInteractrions.IPlatformInteractions>()),
                Reuse.Transient);
            // Because of the using alias, this registers the onboarding
            // PreferredLocationViewModel. A view that resolves any other class of the same name
            // will not find a factory here.
            simpleIoc.Register(() => 
                new PreferredLocationViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<ILocationsNavigationService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<ILoggerFactory>(),
                    simpleIoc.Get<IGeolocationService>(),
                    simpleIoc.Get<IApplicationContextService>(),
                    simpleIoc.Get<IChangeOrderConfigurationInteractor>()),
                Reuse.Transient);
            // Shares the singleton ISideBarMediator with SideBarMenuViewModel, and also gets
            // ISignInGuestService.
            simpleIoc.Register(() =>
                new SideBarViewModel(
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<ILoggerFactory>(),
                    simpleIoc.Get<ISideBarMediator>(),
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IMitenexMenuNavigationService>(),
                    simpleIoc.Get<IOrderingNavigationService>(),
                    simpleIoc.Get<IRewardsNavigationService>(),
                    simpleIoc.Get<IAccountNavigationService>(),
                    simpleIoc.Get<IUserInteractionService>(),
                    simpleIoc.Get<ISignInGuestService>()),
                Reuse.Transient);
            // RewardsViewModel and the rewards host below are separate registrations; this one
            // carries the loyalty balance command and the order bar interactor.
            simpleIoc.Register(() => 
                new RewardsViewModel(
                    simpleIoc.Get<IGetLoyaltyBalanceChangedCommand>(),
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IOrderingNavigationService>(),
                    simpleIoc.Get<IRewardsNavigationService>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IUserShortProfileService>(),
                    simpleIoc.Get<IGeolocationService>(),
                    simpleIoc.Get<IUserInteractionService>(),
                    simpleIoc.Get<IRewardsService>(),
                    simpleIoc.Get<IOrderingStateService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<ISchedulerProvider>(),
                    simpleIoc.Get<ILoggerFactory>(),
                    simpleIoc.Get<IRewardCardInteractor>(),
                    simpleIoc.Get<IOrderBarInteractor>()),
                Reuse.Transient);
            // Uses the framework IUserService, named in full, plus the transient
            // ForgotPasswordViewModel validator registered above.
            simpleIoc.Register(() =>
                new ForgotPasswordViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<WelneRo.Framework.Core.Services.User.IUserService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IValidator<ForgotPasswordViewModel>>()),
                Reuse.Transient);
            // Receives the same mediator instance as SideBarViewModel. It also receives the
            // loyalty balance command, so the side menu can follow balance changes.
            simpleIoc.Register(() => 
                new SideBarMenuViewModel(
                    simpleIoc.Get<ISideBarMediator>(),
                    simpleIoc.Get<IPlatformInteractions>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IUserShortProfileService>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<ISchedulerProvider>(),
                    simpleIoc.Get<IGetLoyaltyBalanceChangedCommand>(),
                    simpleIoc.Get<IComposeHelpEmailCommand>()),
                Reuse.Transient);
            // ProductDetailsViewModel and TacosViewModel both depend on
            // IExtraComboBundleInteractor. Each is built with its own interactor because that
            // registration is transient.
            simpleIoc.Register(() => 
                new ProductDetailsViewModel(
                    simpleIoc.Get<IMitenexMenuNavigationService>(),
                    simpleIoc.Get<IOrderingNavigationService>(),
                    simpleIoc.Get<IUserInteractionService>(),
                    simpleIoc.Get<IProductService>(),
                    simpleIoc.Get<IOrderingStateService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<ILoggerFactory>(),
                    simpleIoc.Get<IAddProductCommand>(),
                    simpleIoc.Get<IUpdateProductCommand>(),
                    simpleIoc.Get<IDeleteProductCommand>(),
                    simpleIoc.Get<ISchedulerProvider>(),
                    simpleIoc.Get<IExtraComboBundleInteractor>(),
                    simpleIoc.Get<IComboBundleContainer>()),
                Reuse.Transient);
            // Takes no arguments, so this factory needs no other registration to succeed.
            simpleIoc.Register(() => new AccountViewModel(), Reuse.Transient);
            simpleIoc.Register(() => new NameMealViewModel(simpleIoc.Get<INavigationService>()), Reuse.Transient);
            simpleIoc.Register(() => new MealNotMadeViewModel(simpleIoc.Get<INavigationService>()), Reuse.Transient);
            // The rewards list for an order gets the checkout order container and order repository
            // alongside the transient rewards interactor.
            simpleIoc.Register(() => new AvailableRewardsViewModel(
                simpleIoc.Get<IOrderRewardsInteractor>(),
                simpleIoc.Get<ICheckoutOrderContainer>(),
                simpleIoc.Get<ISchedulerProvider>(),
                simpleIoc.Get<IUserService>(),
                simpleIoc.Get<IOrderRepository>()),
            Reuse.Transient);
            // Size and modifier selection view models only get the general navigation service.
            simpleIoc.Register(() => new SelectSizeViewModel(simpleIoc.Get<INavigationService>()), Reuse.Transient);
            simpleIoc.Register(() => new SelectModifierViewModel(simpleIoc.Get<INavigationService>()), Reuse.Transient);
           
            // Unlike ProductDetailsViewModel, TacosViewModel asks for IMenuService instead of
            // IProductService. It also asks for ICreateComboBundleCommand directly, while
            // ProductDetailsViewModel gets the combo bundle container.
            simpleIoc.Register(() => new TacosViewModel(
                simpleIoc.Get<IMitenexMenuNavigationService>(),
                simpleIoc.Get<IOrderingNavigationService>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<IMenuService>(),
                simpleIoc.Get<IOrderingStateService>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<ILoggerFactory>(),
                simpleIoc.Get<ISchedulerProvider>(),
                simpleIoc.Get<IAddProductCommand>(),
                simpleIoc.Get<IDeleteProductCommand>(),
                simpleIoc.Get<IUpdateProductCommand>(),
                simpleIoc.Get<ICreateComboBundleCommand>(),
                simpleIoc.Get<IExtraComboBundleInteractor>()),
            Reuse.Transient);
            // SelectProductViewModel navigates through the Mitenex menu navigation alias, not the
            // framework service.
            simpleIoc.Register(() => new SelectProductViewModel(simpleIoc.Get<IMitenexMenuNavigationService>()), Reuse.Transient);

            // The view model gets only the interactor; container, navigation and scheduler reach
            // it through ViewAllComboProductsInteractor.
            simpleIoc.Register(() => 
                new ViewAllComboProductsViewModel(simpleIoc.Get<IViewAllComboProductsInteractor>()), Reuse.Transient);
            
            // Mixes the framework IMenuNavigationService with the rewards navigation service and
            // link-out service. ILoyaltyProgramService must already be registered elsewhere for
            // this factory to succeed.
            simpleIoc.Register(() => 
                new LoyaltyProgramDetailsViewModel(
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IGetLoyaltyBalanceChangedCommand>(),
                    simpleIoc.Get<ILinkOutService>(),
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IRewardsNavigationService>(),
                    simpleIoc.Get<IMenuNavigationService>(),
                    simpleIoc.Get<ISchedulerProvider>(),
                    simpleIoc.Get<WelneRo.Framework.Core.Services.User.IUserService>(),
                    simpleIoc.Get<ILoyaltyProgramService>()),
                Reuse.Transient);

            // Session info and application context are passed in alongside navigation.
            simpleIoc.Register(() => 
                new NewFeaturesViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<ISessionInfoContainer>(),
                    simpleIoc.Get<IApplicationContextService>()),
                Reuse.Transient);

            // Parameterless like AccountViewModel, so resolving it cannot fail on a missing
            // dependency.
            simpleIoc.Register(() => new RewardsHostViewModel(), Reuse.Transient);
        }

        /// <summary>
        /// LifecycleViewModelProvider is static, so the factory set here is a process-wide setting
        /// rather than part of this bootstrapper's state.
        /// </summary>
        private void SetupViewModelProvider(IServiceProvider serviceProvider)
        {
            // DefaultLifecycleViewModelFactory resolves view models through the provider passed
            // in. That provider is simpleIoc, so it finds the concrete registrations made in
            // SetupViewModels.
            LifecycleViewModelProvider.SetFactory(new DefaultLifecycleViewModelFactory(serviceProvider));
        }

        /// <summary>
        /// Runs after Register, so the deep link handlers added here can rely on services
        /// registered by this and earlier bootstrappers.
        /// </summary>
        public override void Startup(BootstrapperConfig config)
        {
            // The base startup runs first; the handler registry and deep link navigation service
            // are looked up afterwards and must exist by then.
            base.Startup(config);
            var serviceCollection = config.GetServiceCollection();
            // Also adds the MenuDeepLinkHandler registration that WelcomeViewModel's factory asks
            // for.
            AddDeepLinkHandlers(serviceCollection);
        }

        /// <summary>
        /// Each handler is constructed once here and added to the shared registry, in the order
        /// written. Every handler gets IDeepLinksNavigationService, and the sign-up and special
        /// offer handlers also get ISessionInfoContainer.
        /// </summary>
        private void AddDeepLinkHandlers(IServiceCollection serviceCollection)
        {
            // The provider is built before the MenuDeepLinkHandler registration below is added,
            // and all lookups in this method go through it.
            var serviceProvider = serviceCollection.GetServiceProvider();
            // The registry is typed by the handler interface IDeepLinkHandler, so all handlers
            // below are added through that one instance.
            var deepLinkHandlerRegistry = serviceProvider.GetRequiredService<IDeepLinkHandlerRegistry<IDeepLinkHandler>>();
            deepLinkHandlerRegistry.Add(new StartOrderDeepLinkHandler(
                                            serviceProvider.GetRequiredService<IDeepLinksNavigationService>()));
            // The registry keeps this instance. The registration that follows is separate, so
            // WelcomeViewModel gets a different MenuDeepLinkHandler each time it is built.
            deepLinkHandlerRegistry.Add(new MenuDeepLinkHandler(
                                            serviceProvider.GetRequiredService<IDeepLinksNavigationService>()));
            // Transient: each resolution creates a new handler from the resolving provider, with
            // no link to the registry's instance.
            serviceCollection.Add(provider => new MenuDeepLinkHandler(
                                              provider.GetRequiredService<IDeepLinksNavigationService>()),
                                  Reuse.Transient);
            // Recent orders, rewards and order review handlers need only the navigation service.
            deepLinkHandlerRegistry.Add(new RecentOrdersDeepLinkHandler(
                                            serviceProvider.GetRequiredService<IDeepLinksNavigationService>()));
            deepLinkHandlerRegistry.Add(new RewardsDeepLinkHandler(
                                            serviceProvider.GetRequiredService<IDeepLinksNavigationService>()));
            deepLinkHandlerRegistry.Add(new OrderReviewDeepLinkHandler(
                                            serviceProvider.GetRequiredService<IDeepLinksNavigationService>()));
            // The sign-up handler takes session info as well, so it can use session state when it
            // handles a link.
            deepLinkHandlerRegistry.Add(new SignUpDeepLinkHandler(
                                            serviceProvider.GetRequiredService<IDeepLinksNavigationService>(),
                                            serviceProvider.GetRequiredService<ISessionInfoContainer>()));
            // Like the sign-up handler, it gets session info; it is the last handler added to the
            // registry.
            deepLinkHandlerRegistry.Add(new SpecialOfferDetailsDeepLinkHandler(
                                            serviceProvider.GetRequiredService<IDeepLinksNavigationService>(),
                                            serviceProvider.GetRequiredService<ISessionInfoContainer>()));
        }
    }
}
