/*
 * Wires the app's presentation layer into two containers. Register adds the operation factory to
 * an IServiceCollection and adds mediators, validators, interactors and view models to an
 * ISimpleIoc, then installs a global view-model factory backed by that same ISimpleIoc. Startup
 * later adds deep-link handlers to the framework's registry. Almost every registration is a
 * lambda, so its dependencies are looked up only when that type is resolved, not while
 * registering. The singleton mediators are the state shared between otherwise transient view
 * models and interactors; for example, one IComboWizardMediator serves every combo wizard view
 * model and interactor.
 */
using System;
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Core.Services.Apple;
using WelneRo.Framework.Core.Services.Facebook;
using WelneRo.Framework.Presentation.Services;
using WelneRo.BrilaRex.Application.Services.Authentication.SignInApple;
using WelneRo.BrilaRex.Application.Services.Authentication.SignInCredentials;
using WelneRo.BrilaRex.Application.Services.Authentication.SignInFacebook;
using WelneRo.BrilaRex.Application.Services.LinksOut;
using WelneRo.BrilaRex.Application.Services.Loyalty.Commands;
using WelneRo.BrilaRex.Application.Services.Menu;
using WelneRo.BrilaRex.Application.Services.Menu.Mappers;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.Operations;
using WelneRo.BrilaRex.Presentation.ViewModels;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboFlow;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboReview;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard;
using WelneRo.BrilaRex.Presentation.ViewModels.CreateAccount;
using WelneRo.BrilaRex.Presentation.ViewModels.ForgotPassword;
using WelneRo.BrilaRex.Presentation.ViewModels.Logout;
using WelneRo.BrilaRex.Presentation.ViewModels.RecentOrders;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Default;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Extended;
using WelneRo.BrilaRex.Presentation.ViewModels.Home;
using WelneRo.BrilaRex.Presentation.ViewModels.Menu;
using WelneRo.BrilaRex.Presentation.ViewModels.NewRewards;
using WelneRo.BrilaRex.Presentation.ViewModels.Onboarding;
using WelneRo.BrilaRex.Presentation.ViewModels.Order.Components.AvailableRewards;
using WelneRo.BrilaRex.Presentation.ViewModels.Order.Components.OrderProducts;
using WelneRo.BrilaRex.Presentation.ViewModels.Order.OrderConfirmation;
using WelneRo.BrilaRex.Presentation.ViewModels.Order.OrderReview;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationIncludedIngredients;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SelectSize;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SwapModifier;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.NutritionFacts;
using WelneRo.BrilaRex.Presentation.ViewModels.Rewards;
using WelneRo.BrilaRex.Presentation.ViewModels.Rewards.RedeemInBasket;
using WelneRo.BrilaRex.Presentation.ViewModels.Rewards.RewardPoints;
using WelneRo.BrilaRex.Presentation.ViewModels.Rewards.SpecialOffers;
using WelneRo.BrilaRex.Presentation.ViewModels.SelectProductFlow;
using WelneRo.BrilaRex.Presentation.ViewModels.SideBar;
using WelneRo.BrilaRex.Presentation.ViewModels.SignUp;
using WelneRo.BrilaRex.Presentation.ViewModels.SignIn;
using WelneRo.BrilaRex.Presentation.ViewModels.PromoCode;
using WelneRo.BrilaRex.Presentation.ViewModels.Profile.MessagingPreferences;
using WelneRo.BrilaRex.Presentation.ViewModels.Submenu;
using WelneRo.BrilaRex.Presentation.ViewModels.Unauthorized;
using WelneRo.BrilaRex.Presentation.ViewModels.UpdateRequired;
using WelneRo.BrilaRex.Presentation.ViewModels.Welcome;
using WelneRo.Framework.Core.Services;
using WelneRo.Framework.Core.Services.Authentication.SignInApple;
using WelneRo.Framework.Core.Services.Authentication.SignInCredentials;
using WelneRo.Framework.Core.Services.Authentication.SignInFacebook;
using WelneRo.Framework.Core.Services.Authentication.SignUp;
using WelneRo.Framework.Presentation.Views.DatePicker;
using Xamarin.Essentials.Interfaces;
using SignUpViewModel = WelneRo.BrilaRex.Presentation.ViewModels.SignUp.SignUpViewModel;
using ProfileInfoViewModel = WelneRo.Framework.Presentation.Views.Account.Profile.ProfileInfoViewModel;
using ProfileInfoViewModelValidator = WelneRo.Framework.Presentation.Views.Account.Profile.ProfileInfoViewModelValidator;
using Reuse = FlexiMvvm.Ioc.Reuse;

namespace WelneRo.BrilaRex.Presentation.Bootstrappers
{
    /// <inheritdoc />
    public class PresentationBootstrapper : BootstrapperBase
    {
        /// <inheritdoc />
        public override void Register(BootstrapperConfig config)
        {
            // Calls the base registrations before adding this class's own. A type registered both
            // there and here ends up with whichever entry the container keeps for duplicates,
            // which is this class's entry if later registrations replace earlier ones.
            base.Register(config);

            // The same config hands out two registries. The IServiceCollection receives only the
            // operation factory, while everything else goes into the ISimpleIoc, whose Get calls
            // the lambdas below rely on.
            var serviceCollection = config.GetServiceCollection();
            // simpleIoc is captured by nearly every factory lambda below, so those lambdas keep
            // resolving against this instance whenever they run, long after Register has returned.
            var simpleIoc = config.GetSimpleIoc();

            // The lambdas registered in these steps resolve their dependencies only when invoked.
            // A lambda in SetupDependencies may therefore Get a type that SetupViewModels
            // registers afterwards, and the reverse also holds.
            SetupToggleFeatures(simpleIoc);
            SetupDependencies(serviceCollection, simpleIoc);
            SetupViewModels(simpleIoc);

            // Passing simpleIoc where an IServiceProvider is expected compiles only because
            // ISimpleIoc converts implicitly to IServiceProvider. The view-model factory therefore
            // looks up view models in the same container the setup methods fill.
            SetupViewModelProvider(simpleIoc);
        }

        /// <summary>
        /// Registers one IToggleFeatureConfig under the framework interface, with its namespace
        /// written out in full, so lookups of that framework interface return the app's
        /// ToggleFeatureConfig.
        /// </summary>
        private void SetupToggleFeatures(ISimpleIoc simpleIoc)
        {
            // With Reuse.Singleton the container keeps the first instance the lambda builds and
            // hands that same object to every later lookup.
            simpleIoc.Register<WelneRo.Framework.Presentation.Views.IToggleFeatureConfig>(() => new ToggleFeatureConfig(), Reuse.Singleton);
        }

        /// <summary>
        /// Registers the collaborators that are not screens: the operation factory, the singleton
        /// mediators, FluentValidation validators, interactors and their factories. Most of these
        /// are Get targets of the view-model lambdas in SetupViewModels. Removing one here breaks
        /// every view model that asks for it, and the failure appears when that view model is first
        /// created, not at startup.
        /// </summary>
        private void SetupDependencies(IServiceCollection serviceCollection, ISimpleIoc simpleIoc)
        {
            // The operation factory goes into the IServiceCollection, but its lambda ignores the
            // serviceProvider argument and captures simpleIoc instead. Each time the lambda runs
            // it builds a new ApplicationErrorHandler; how often that happens depends on the
            // lifetime this Add overload gives the entry.
            serviceCollection.Add<IOperationFactory, OperationFactory>(serviceProvider => new OperationFactory(
                simpleIoc : simpleIoc,
                errorHandler : new ApplicationErrorHandler()));

            // The mediators are singletons because they are the shared channel between separately
            // created transient objects. SideBarViewModel and SideBarMenuViewModel both receive
            // ISideBarMediator; with a new instance per lookup, each would hold its own
            // unconnected mediator.
            simpleIoc.Register<ISideBarMediator>(() => new SideBarMediator(), Reuse.Singleton);
            // The cache factory is fetched inside the lambda, so ICacheFactory only has to be
            // resolvable by the first lookup of the mediator. Being a singleton, the mediator then
            // keeps that one cache factory. ProductDetailsViewModel, ProductCustomizationViewModel
            // and IncludedIngredientsViewModel all receive this same mediator.
            simpleIoc.Register<IProductCustomizationMediator>(
                () => new ProductCustomizationMediator(cacheFactory : simpleIoc.Get<WelneRo.Framework.Infrastructure.Cache.CacheFactory.ICacheFactory>()), Reuse.Singleton);
            // One IRewardsMediator is shared by RewardsViewModel and RewardPointsViewModel, the
            // two registrations below that ask for it.
            simpleIoc.Register<IRewardsMediator>(() => new RewardsMediator(), Reuse.Singleton);
            // The combo wizard mediator has the most consumers. The four wizard interactors,
            // ComboWizardViewModel, DefaultComboWizardViewModel and ExtendedComboWizardViewModel
            // all receive the same instance, so any state it holds is seen by all of them.
            simpleIoc.Register<IComboWizardMediator>(() => new ComboWizardMediator(), Reuse.Singleton);
            // SignUpViewModel is the only registration here that receives
            // IFieldsValidationMediator.
            simpleIoc.Register<IFieldsValidationMediator>(() => new FieldsValidationMediator(), Reuse.Singleton);

            // The cast sets the lambda's return type to FluentValidation.IValidator<T>, so generic
            // inference registers the validator under that interface, which is the type the
            // view-model lambdas Get. Without the cast the entry would be keyed by the concrete
            // validator class, and those lookups would not match it. Transient reuse gives each
            // view model its own validator.
            simpleIoc.Register(() => (FluentValidation.IValidator<ForgotPasswordViewModel>)new ForgotPasswordViewModelValidator(), Reuse.Transient);
            // SignUpViewModel here is the alias declared among the usings, so the key is
            // IValidator of the BrilaRex sign-up view model, matching the Get in the
            // SignUpViewModel registration.
            simpleIoc.Register(() => (FluentValidation.IValidator<SignUpViewModel>)new SignUpViewModelValidator(), Reuse.Transient);
            // Keyed by IValidator<SignInViewModel>; SignInViewModel receives it as
            // signInViewModelValidator.
            simpleIoc.Register(() => (FluentValidation.IValidator<SignInViewModel>)new SignInViewModelValidator(), Reuse.Transient);
            // ProfileInfoViewModel and its validator come from framework namespaces through the
            // aliases at the top. The ProfileViewModel registration asks for
            // IValidator<ProfileInfoViewModel> under this same key.
            simpleIoc.Register(() => (FluentValidation.IValidator<ProfileInfoViewModel>)new ProfileInfoViewModelValidator(), Reuse.Transient);
            // AddPromoCodeViewModel consumes this key as addPromoCodeValidator.
            simpleIoc.Register(() => (FluentValidation.IValidator<AddPromoCodeViewModel>)new AddPromoCodeViewModelValidator(), Reuse.Transient);
            
            // With no type argument and no cast, generic inference keys this entry by the concrete
            // RegularProductDetailsInteractor class rather than an interface, so only a lookup by
            // that class finds it. This variant takes the add-product and update-product commands
            // plus the invalid-order-time interactor; the two combo variants below take
            // combo-bundle commands instead.
            simpleIoc.Register(() => new RegularProductDetailsInteractor(
                operationFactory : simpleIoc.Get<IOperationFactory>(),
                navigationService : simpleIoc.Get<INavigationService>(),
                userInteractionService : simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>(),
                productService : simpleIoc.Get<WelneRo.Framework.Core.Services.Menu.IProductService>(),
                addProductCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.Order.Commands.IAddProductCommand>(),
                updateProductCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.Order.Commands.IUpdateProductCommand>(),
                invalidOrderTimeInteractor : simpleIoc.Get<WelneRo.Framework.Presentation.Views.Ordering.IInvalidOrderTimeInteractor>()), Reuse.Transient);

            // Also keyed by its concrete class. The extended combo variant receives the
            // IComboBundleContainer and the add-to-bundle command; unlike the default variant
            // below, it gets no create-bundle command.
            simpleIoc.Register(() => new ExtendedComboBundleProductDetailsInteractor(
                operationFactory : simpleIoc.Get<IOperationFactory>(),
                navigationService : simpleIoc.Get<INavigationService>(),
                userInteractionService : simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>(),
                productService : simpleIoc.Get<WelneRo.Framework.Core.Services.Menu.IProductService>(),
                comboProductContainer : simpleIoc.Get<WelneRo.Framework.Core.Services.ComboBundle.IComboBundleContainer>(),
                addProductToComboBundleCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.ComboBundle.Commands.IAddProductToComboBundleCommand>()), Reuse.Transient);

            // Keyed by its concrete class. The default combo variant receives both a create-bundle
            // and an add-to-bundle command but, unlike the extended variant, no
            // IComboBundleContainer.
            simpleIoc.Register(() => new DefaultComboBundleProductDetailsInteractor(
                operationFactory : simpleIoc.Get<IOperationFactory>(),
                navigationService : simpleIoc.Get<INavigationService>(),
                userInteractionService : simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>(),
                productService : simpleIoc.Get<WelneRo.Framework.Core.Services.Menu.IProductService>(),
                createComboBundleCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.ComboBundle.Commands.ICreateComboBundleCommand>(),
                addProductToComboBundleCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.ComboBundle.Commands.IAddProductToComboBundleCommand>()), Reuse.Transient);

            // Keyed by the framework's IEditProductInteractor. It receives
            // IBrilaRexMenuNavigationService rather than INavigationService, and this is the only
            // lookup of that menu navigation service here.
            simpleIoc.Register<WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts.IEditProductInteractor>(() => 
                new EditProductInteractor(
                    menuNavigationService : simpleIoc.Get<IBrilaRexMenuNavigationService>(),
                    userInteractionService : simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>(),
                    operationFactory : simpleIoc.Get<IOperationFactory>(),
                    duplicateProductCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.Order.Commands.IDuplicateProductCommand>(),
                    deleteProductCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.Order.Commands.IDeleteProductCommand>(),
                    addFavoriteProductCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.Menu.FavoriteProducts.IAddFavoriteProductCommand>(),
                    removeFavoriteProductCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.Menu.FavoriteProducts.IRemoveFavoriteProductCommand>(),
                    invalidOrderTimeInteractor : simpleIoc.Get<WelneRo.Framework.Presentation.Views.Ordering.IInvalidOrderTimeInteractor>()), Reuse.Transient);

            // Registered under IOrderRewardsInteractor, which AvailableRewardsViewModel resolves.
            // Being transient, each lookup builds a fresh interactor and repeats the Get calls for
            // its commands.
            simpleIoc.Register<IOrderRewardsInteractor>(() => 
                new OrderRewardsInteractor(
                    operationFactory : simpleIoc.Get<IOperationFactory>(),
                    userInteractionService : simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>(),
                    navigationService : simpleIoc.Get<INavigationService>(),
                    setRewardCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.Order.Commands.ISetRewardCommand>(),
                    removeRewardCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.Order.Commands.IRemoveRewardCommand>(),
                    invalidOrderTimeInteractor : simpleIoc.Get<WelneRo.Framework.Presentation.Views.Ordering.IInvalidOrderTimeInteractor>()), Reuse.Transient);

            // The factory receives simpleIoc itself rather than resolved interactors, so it can
            // resolve from the container when used instead of at its own construction.
            // ProductDetailsViewModel is the registration here that asks for it.
            simpleIoc.Register<IProductDetailsInteractorFactory>(() => new ProductDetailsInteractorFactory(simpleIoc), Reuse.Transient);
            // The global:: prefix spells out navigationService's type from the root namespace.
            // This lookup is therefore for
            // WelneRo.BrilaRex.Presentation.Navigation.INavigationService, whatever other
            // INavigationService names are in scope.
            simpleIoc.Register<IHomeRewardActionsInteractor>(() => 
                new HomeRewardActionsInteractor(
                    navigationService : simpleIoc.Get<global::WelneRo.BrilaRex.Presentation.Navigation.INavigationService>(),
                    rewardsNavigation : simpleIoc.Get<WelneRo.Framework.Presentation.Views.Rewards.IRewardsNavigationService>()), Reuse.Transient);
            // The cast makes INutritionFactsInteractor the registration key, which is what
            // ProductDetailsViewModel Gets. The platform-interactions service is the interactor's
            // only dependency.
            simpleIoc.Register(() => (INutritionFactsInteractor)new NutritionFactsInteractor(simpleIoc.Get<WelneRo.Framework.Infrastructure.PlatformInteractrions.IPlatformInteractions>()), Reuse.Transient);
            // IRewardCostFormatter resolves to RewardPointsFormatter, which is built with no
            // dependencies and created anew on each lookup.
            simpleIoc.Register<WelneRo.Framework.Presentation.Views.Rewards.IRewardCostFormatter>(() => new RewardPointsFormatter(), Reuse.Transient);
            
            // UnauthorizedViewModel and UpdateRequiredViewModel are registered among the
            // dependencies rather than in SetupViewModels. Because resolution is deferred, the
            // section they sit in does not change when or how they are built.
            simpleIoc.Register(() => new UnauthorizedViewModel(
                navigationService : simpleIoc.Get<INavigationService>(),
                authenticationService : simpleIoc.Get<WelneRo.Framework.Core.Services.Authentication.IAuthenticationService>()), Reuse.Transient);

            // Keyed by the concrete UpdateRequiredViewModel, which needs only the operation
            // factory and IAppStoreService.
            simpleIoc.Register(() => new UpdateRequiredViewModel(
                operationFactory : simpleIoc.Get<IOperationFactory>(),
                appStoreService : simpleIoc.Get<WelneRo.Framework.Core.Services.AppStore.IAppStoreService>()), Reuse.Transient);

            // Uses the framework's own OrderInfoInteractor, written with full namespaces and keyed
            // by its framework interface; it also receives the logger factory.
            simpleIoc.Register<WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation.IOrderInfoInteractor>(
                () => new WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation.OrderInfoInteractor(
                    platformInteractions : simpleIoc.Get<WelneRo.Framework.Infrastructure.PlatformInteractrions.IPlatformInteractions>(),
                    userInteractionService : simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>(),
                    operationFactory : simpleIoc.Get<IOperationFactory>(),
                    loggerFactory : simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>()), 
                Reuse.Transient);

            // No Reuse argument is passed here or in any registration down to
            // IExtendedComboWizardInteractorFactory. These entries take whatever default reuse the
            // container applies, unlike the explicit Reuse.Transient used elsewhere.
            simpleIoc.Register<WelneRo.Framework.Presentation.Views.Rewards.IRewardCardInteractor>(() => new ApplicationRewardCardInteractor(
                setRewardCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.Order.Commands.ISetRewardCommand>(),
                operationFactory : simpleIoc.Get<IOperationFactory>(),
                rewardsNavigationService : simpleIoc.Get<WelneRo.Framework.Presentation.Views.Rewards.IRewardsNavigationService>(),
                userInteractionService : simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>(), 
                navigationService : simpleIoc.Get<INavigationService>(), 
                orderRepository : simpleIoc.Get<WelneRo.Framework.Core.Services.Order.IOrderRepository>()));

            // The reward-details interactor takes the same six dependency types as the reward-card
            // interactor above, each looked up separately for this entry.
            simpleIoc.Register<WelneRo.Framework.Presentation.Views.Rewards.RewardDetails.IRewardDetailsInteractor>(() => new ApplicationRewardDetailsInteractor(
                setRewardCommand: simpleIoc.Get<WelneRo.Framework.Core.Services.Order.Commands.ISetRewardCommand>(),
                operationFactory: simpleIoc.Get<IOperationFactory>(),
                rewardsNavigationService: simpleIoc.Get<WelneRo.Framework.Presentation.Views.Rewards.IRewardsNavigationService>(),
                userInteractionService: simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>(),
                navigationService: simpleIoc.Get<INavigationService>(), 
                orderRepository: simpleIoc.Get<WelneRo.Framework.Core.Services.Order.IOrderRepository>()));

            // The explicit type argument keys the combo review interactors by their concrete
            // classes. The regular one takes the add-product command and the invalid-order-time
            // interactor; the update-bundle one takes the update-product command and
            // IUserInteractionService.
            simpleIoc.Register<RegularComboReviewInteractor>(() => new RegularComboReviewInteractor(
                operationFactory: simpleIoc.Get<IOperationFactory>(), 
                loggerFactory: simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                navigationService: simpleIoc.Get<INavigationService>(),
                orderRepository: simpleIoc.Get<WelneRo.Framework.Core.Services.Order.IOrderRepository>(),
                addProductCommand: simpleIoc.Get<WelneRo.Framework.Core.Services.Order.Commands.IAddProductCommand>(),
                invalidOrderTimeInteractor: simpleIoc.Get<WelneRo.Framework.Presentation.Views.Ordering.IInvalidOrderTimeInteractor>()));
            simpleIoc.Register<UpdateBundleComboReviewInteractor>(() => new UpdateBundleComboReviewInteractor(
                operationFactory: simpleIoc.Get<IOperationFactory>(),
                loggerFactory: simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(), 
                navigationService: simpleIoc.Get<INavigationService>(), 
                orderRepository: simpleIoc.Get<WelneRo.Framework.Core.Services.Order.IOrderRepository>(),
                updateProductCommand: simpleIoc.Get<WelneRo.Framework.Core.Services.Order.Commands.IUpdateProductCommand>(),
                userInteractionService: simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>()));
            // Like the other interactor factories, ComboReviewInteractorFactory gets simpleIoc
            // itself. The concrete-class entries just above are keyed so that a lookup by class
            // finds them, and ComboReviewViewModel consumes this factory.
            simpleIoc.Register<IComboReviewInteractorFactory>(() => new ComboReviewInteractorFactory(simpleIoc));

            // The regular wizard interactors get IUserInteractionService (passed as
            // userConfirmationService on this one), while the update-bundle ones do not. All four
            // share the singleton IComboWizardMediator.
            simpleIoc.Register<RegularDefaultComboWizardInteractor>(() => new RegularDefaultComboWizardInteractor(
                navigationService: simpleIoc.Get<INavigationService>(),
                userConfirmationService: simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>(), 
                comboWizardMediator: simpleIoc.Get<IComboWizardMediator>()));
            // The update-bundle default wizard interactor needs only navigation and the shared
            // combo wizard mediator.
            simpleIoc.Register<UpdateBundleDefaultComboWizardInteractor>(() => new UpdateBundleDefaultComboWizardInteractor(
                navigationService: simpleIoc.Get<INavigationService>(),
                comboWizardMediator: simpleIoc.Get<IComboWizardMediator>()));
            // Factory for the default wizard interactors, consumed by DefaultComboWizardViewModel.
            simpleIoc.Register<IDefaultComboWizardInteractorFactory>(() => new DefaultComboWizardInteractorFactory(simpleIoc));

            // The regular extended wizard interactor mirrors the regular default one, with the
            // parameter named userInteractionService.
            simpleIoc.Register<RegularExtendedComboWizardInteractor>(() => new RegularExtendedComboWizardInteractor(
                navigationService: simpleIoc.Get<INavigationService>(),
                userInteractionService: simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>(), 
                comboWizardMediator: simpleIoc.Get<IComboWizardMediator>()));
            simpleIoc.Register<UpdateBundleExtendedComboWizardInteractor>(() => new UpdateBundleExtendedComboWizardInteractor(
                navigationService: simpleIoc.Get<INavigationService>(),
                comboWizardMediator: simpleIoc.Get<IComboWizardMediator>()));
            // Factory for the extended wizard interactors, consumed by
            // ExtendedComboWizardViewModel.
            simpleIoc.Register<IExtendedComboWizardInteractorFactory>(() => new ExtendedComboWizardInteractorFactory(simpleIoc));

            // Replaces the framework's ISelectLocationInteractor with the app-specific
            // BrilaRexSelectLocationInteractor.
            simpleIoc.Register<WelneRo.Framework.Presentation.Views.Locations.ISelectLocationInteractor>(
                () => new WelneRo.Framework.Presentation.Views.Locations.FrameworkSelectLocationInteractor(
                    operationFactory: simpleIoc.Get<IOperationFactory>(), 
                    schedulerProvider: simpleIoc.Get<WelneRo.Framework.Core.Services.Concurrency.ISchedulerProvider>(), 
                    userInteractionService: simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>(), 
                    orderConfigurationContainer: simpleIoc.Get<WelneRo.Framework.Core.Services.Order.OrderConfiguration.IOrderConfigurationContainer>(),
                    locationsNavigationService: simpleIoc.Get<WelneRo.Framework.Presentation.Views.Locations.ILocationsNavigationService>(), 
                    favoriteLocationService: simpleIoc.Get<WelneRo.Framework.Core.Services.Locations.IFavoriteLocationService>()),
                Reuse.Transient);
        }

        /// <summary>
        /// Registers the screens' view models and one more interactor, IHomeHeaderItemInteractor.
        /// Every view model here is transient, so each lookup constructs a new view model and runs
        /// all of its Get calls again; only dependencies registered as singletons are shared
        /// between view model instances.
        /// </summary>
        private void SetupViewModels(ISimpleIoc simpleIoc)
        {
            // EntryViewModel combines startup, session, application-context, version-tracking,
            // Apple and suggested-sell services. IVersionTracking is the Xamarin.Essentials
            // interface, resolved from the same container as the app's own services.
            simpleIoc.Register(() => new EntryViewModel(
                appStartupService : simpleIoc.Get<WelneRo.Framework.AppStartup.IAppStartupService>(),
                navigationService : simpleIoc.Get<INavigationService>(), 
                sessionInfoContainer : simpleIoc.Get<WelneRo.Framework.User.Session.ISessionInfoContainer>(), 
                applicationContextService : simpleIoc.Get<WelneRo.Framework.Core.Services.ApplicationContext.IApplicationContextService>(),
                versionTracking : simpleIoc.Get<IVersionTracking>(), 
                operationFactory : simpleIoc.Get<IOperationFactory>(),
                appleService: simpleIoc.Get<IAppleService>(), 
                suggestedSellService: simpleIoc.Get<WelneRo.Framework.SuggestedSell.ISuggestedSellService>()), Reuse.Transient);

            // Unlike most view models here, NewRewardsViewModel gets no operation factory, only
            // navigation, session, application context and logging.
            simpleIoc.Register(() => new NewRewardsViewModel(
                navigationService: simpleIoc.Get<INavigationService>(),
                sessionInfoContainer: simpleIoc.Get<WelneRo.Framework.User.Session.ISessionInfoContainer>(),
                applicationContextService: simpleIoc.Get<WelneRo.Framework.Core.Services.ApplicationContext.IApplicationContextService>(),
                loggerFactory: simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>()), Reuse.Transient);

            // LogoutViewModel needs only navigation, authentication and the operation factory.
            simpleIoc.Register(() => new LogoutViewModel(
                navigationService : simpleIoc.Get<INavigationService>(),
                authenticationService: simpleIoc.Get<WelneRo.Framework.Core.Services.Authentication.IAuthenticationService>(), 
                operationFactory: simpleIoc.Get<IOperationFactory>()), Reuse.Transient);

            // WelcomeViewModel and SideBarViewModel both receive ISignInGuestService and are its
            // only consumers here.
            simpleIoc.Register(() => new WelcomeViewModel(
                navigationService : simpleIoc.Get<INavigationService>(),
                signInGuestService: simpleIoc.Get<WelneRo.Framework.Core.Services.Authentication.SignInGuest.ISignInGuestService>(), 
                operationFactory: simpleIoc.Get<IOperationFactory>(), 
                loggerFactory: simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>()), Reuse.Transient);

            // CreateAccountViewModel takes the Facebook and Apple sign-in services but, unlike the
            // sign-in and sign-up view models, no credentials service, validator or reCAPTCHA
            // service.
            simpleIoc.Register(() => new CreateAccountViewModel(
                navigationService : simpleIoc.Get<INavigationService>(),
                signInFacebookService: simpleIoc.Get<ISignInFacebookService>(), 
                signInAppleService: simpleIoc.Get<ISignInAppleService>(), 
                operationFactory: simpleIoc.Get<IOperationFactory>(), 
                userInteractionService: simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>(), 
                loggerFactory : simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>()), Reuse.Transient);

            // SignInViewModel's validator arrives through the IValidator<SignInViewModel> key
            // registered in SetupDependencies, so removing that cast there changes the key this
            // lookup depends on. IRecaptchaEnterpriseService and IEnvironmentConfig are
            // requirements it shares with SignUpViewModel.
            simpleIoc.Register(() => new SignInViewModel(
                navigationService: simpleIoc.Get<INavigationService>(),
                operationFactory : simpleIoc.Get<IOperationFactory>(),
                loggerFactory : simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                signInCredentialsService : simpleIoc.Get<ISignInCredentialsService>(),
                authenticationService : simpleIoc.Get<WelneRo.Framework.Core.Services.Authentication.IAuthenticationService>(), 
                userInteractionService : simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>(), 
                signInFacebookService : simpleIoc.Get<ISignInFacebookService>(),
                signInAppleService : simpleIoc.Get<ISignInAppleService>(),
                signInViewModelValidator : simpleIoc.Get<FluentValidation.IValidator<SignInViewModel>>(),
                recaptchaEnterpriseService: simpleIoc.Get<IRecaptchaEnterpriseService>(),
                environmentConfig: simpleIoc.Get<IEnvironmentConfig>()), Reuse.Transient);

            // With fifteen dependencies, SignUpViewModel has the most of the authentication
            // screens. It receives both the plain IFacebookService and IAppleService and their
            // sign-in counterparts, plus the singleton fields-validation mediator.
            simpleIoc.Register(() => new SignUpViewModel(
                navigationService: simpleIoc.Get<INavigationService>(), 
                operationFactory : simpleIoc.Get<IOperationFactory>(), 
                loggerFactory : simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(), 
                signUpService : simpleIoc.Get<ISignUpService>(),
                facebookService : simpleIoc.Get<IFacebookService>(), 
                signInFacebookService : simpleIoc.Get<ISignInFacebookService>(),
                appleService : simpleIoc.Get<IAppleService>(), 
                signInAppleService : simpleIoc.Get<ISignInAppleService>(), 
                authenticationService : simpleIoc.Get<WelneRo.Framework.Core.Services.Authentication.IAuthenticationService>(), 
                linkOutService : simpleIoc.Get<ILinkOutService>(),
                fieldsValidationMediator : simpleIoc.Get<IFieldsValidationMediator>(), 
                userInteractionService : simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>(), 
                validator : simpleIoc.Get<FluentValidation.IValidator<SignUpViewModel>>(),
                recaptchaEnterpriseService : simpleIoc.Get<IRecaptchaEnterpriseService>(),
                environmentConfig : simpleIoc.Get<IEnvironmentConfig>()), Reuse.Transient);

            // SideBarViewModel receives the singleton ISideBarMediator as
            // sideBarNavigationMediator, the same instance SideBarMenuViewModel gets.
            simpleIoc.Register(() => new SideBarViewModel(
                navigationService : simpleIoc.Get<INavigationService>(),
                operationFactory : simpleIoc.Get<IOperationFactory>(), 
                linkOutService : simpleIoc.Get<ILinkOutService>(),
                sideBarNavigationMediator : simpleIoc.Get<ISideBarMediator>(),
                loggerFactory : simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                signInGuestService: simpleIoc.Get<WelneRo.Framework.Core.Services.Authentication.SignInGuest.ISignInGuestService>()), Reuse.Transient);

            // IHomeHeaderItemInteractor is registered before HomeViewModel, but HomeViewModel's
            // lambda Gets it only when run, so this order is not what makes it available.
            simpleIoc.Register<IHomeHeaderItemInteractor>(() => 
                new HomeHeaderItemInteractor(
                    navigationService : simpleIoc.Get<INavigationService>(),
                    changeLocationConfirmationInteractor : simpleIoc.Get<WelneRo.Framework.Presentation.Views.Locations.ChangeLocationConfirmation.IChangeLocationConfirmationInteractor>(), 
                    changeLocationInteractor : simpleIoc.Get<WelneRo.Framework.Presentation.Views.Ordering.ChangeOrderConfiguration.IChangeOrderConfigurationInteractor>()), Reuse.Transient);

            // HomeViewModel takes eighteen dependencies, the largest set here. They include the
            // two home interactors registered in this class and the permission requesters for push
            // notifications and user tracking.
            simpleIoc.Register(() => new HomeViewModel(
                navigationService : simpleIoc.Get<INavigationService>(),
                orderingNavigationService : simpleIoc.Get<WelneRo.Framework.Presentation.Views.Ordering.IOrderingNavigationService>(), 
                operationFactory : simpleIoc.Get<IOperationFactory>(), 
                loggerFactory : simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(), 
                orderingStateService : simpleIoc.Get<WelneRo.Framework.Core.Services.Order.OrderingState.IOrderingStateService>(),
                schedulerProvider : simpleIoc.Get<WelneRo.Framework.Core.Services.Concurrency.ISchedulerProvider>(),
                userShortProfileService : simpleIoc.Get<WelneRo.Framework.Core.Services.User.IUserShortProfileService>(), 
                pushNotificationsPermissionRequester : simpleIoc.Get<WelneRo.Framework.PushNotifications.IPushNotificationsPermissionRequester>(), 
                userTrackingPermissionRequester : simpleIoc.Get<WelneRo.Framework.User.IUserTrackingPermissionRequester>(), 
                getLoyaltyBalanceChangedCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.Rewards.Commands.IGetLoyaltyBalanceChangedCommand>(), 
                userService : simpleIoc.Get<WelneRo.Framework.Core.Services.User.IUserService>(), 
                remoteConfigService : simpleIoc.Get<WelneRo.Framework.RemoteConfig.IRemoteConfigService>(), 
                orderBarInteractor : simpleIoc.Get<WelneRo.Framework.Presentation.Views.OrderBar.IOrderBarInteractor>(),
                homeHeaderItemInteractor: simpleIoc.Get<IHomeHeaderItemInteractor>(),
                homeRewardActionsInteractor: simpleIoc.Get<IHomeRewardActionsInteractor>(),
                dynamicImagesService: simpleIoc.Get<WelneRo.Framework.DynamicImages.IDynamicImagesService>(),
                suggestedSellService: simpleIoc.Get<WelneRo.Framework.SuggestedSell.ISuggestedSellService>(),
                applicationContextService: simpleIoc.Get<WelneRo.Framework.Core.Services.ApplicationContext.IApplicationContextService>()), Reuse.Transient);

            // The ProfileViewModel type is written with its full BrilaRex namespace. Its
            // linkOutService is the framework ILinkOutService written out in full, which is a
            // different lookup key from the unqualified ILinkOutService that SignUp, SideBar and
            // other view models request.
            simpleIoc.Register(() => new WelneRo.BrilaRex.Presentation.ViewModels.Profile.ProfileViewModel(
                accountNavigationService : simpleIoc.Get<WelneRo.Framework.Presentation.Views.Account.IAccountNavigationService>(),
                navigationService : simpleIoc.Get<INavigationService>(),
                paymentsNavigationService : simpleIoc.Get<WelneRo.Framework.Presentation.Views.Payments.IPaymentsNavigationService>(),
                operationFactory : simpleIoc.Get<IOperationFactory>(), 
                loggerFactory : simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(), 
                userService : simpleIoc.Get<WelneRo.Framework.Core.Services.User.IUserService>(), 
                userInteractionService : simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>(), 
                schedulerProvider : simpleIoc.Get<WelneRo.Framework.Core.Services.Concurrency.ISchedulerProvider>(),
                validator : simpleIoc.Get<FluentValidation.IValidator<ProfileInfoViewModel>>(), 
                authenticationService : simpleIoc.Get<WelneRo.Framework.Core.Services.Authentication.IAuthenticationService>(),
                linkOutService : simpleIoc.Get<WelneRo.Framework.Core.Services.LinkOutService.ILinkOutService>(),
                resetPasswordCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.User.Commands.IResetPasswordCommand>(),
                composeDeleteAccountEmailCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.User.Commands.IComposeDeleteAccountEmailCommand>()), Reuse.Transient);

            // MessagingPreferencesViewModel receives one command to get notification preferences
            // and one to update them.
            simpleIoc.Register(() => new MessagingPreferencesViewModel(
                operationFactory : simpleIoc.Get<IOperationFactory>(), 
                loggerFactory : simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                getNotificationPreferencesCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.User.Commands.IGetNotificationPreferencesCommand>(),
                updateNotificationPreferencesCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.User.Commands.IUpdateNotificationPreferencesCommand>(), 
                navigationService : simpleIoc.Get<INavigationService>(), 
                userInteractionService : simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>()), Reuse.Transient);

            // MenuViewModel and SubmenuViewModel take the same dependencies, except that only
            // MenuViewModel receives the change-location confirmation interactor.
            simpleIoc.Register(() => new MenuViewModel(
                navigationService : simpleIoc.Get<INavigationService>(),
                operationFactory : simpleIoc.Get<IOperationFactory>(), 
                loggerFactory : simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(), 
                orderingStateService : simpleIoc.Get<WelneRo.Framework.Core.Services.Order.OrderingState.IOrderingStateService>(), 
                schedulerProvider : simpleIoc.Get<WelneRo.Framework.Core.Services.Concurrency.ISchedulerProvider>(), 
                menuService : simpleIoc.Get<WelneRo.Framework.Core.Services.Menu.IMenuService>(),
                orderBarInteractor : simpleIoc.Get<WelneRo.Framework.Presentation.Views.OrderBar.IOrderBarInteractor>(), 
                changeLocationConfirmationInteractor : simpleIoc.Get<WelneRo.Framework.Presentation.Views.Locations.ChangeLocationConfirmation.IChangeLocationConfirmationInteractor>(), 
                userInteractionService: simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>()), Reuse.Transient);

            // RewardsViewModel receives the singleton IRewardsMediator, and gets
            // IRewardsNavigationService under the name rewardCardNavigation.
            simpleIoc.Register(() => new RewardsViewModel(
                operationFactory : simpleIoc.Get<IOperationFactory>(), 
                orderingStateService : simpleIoc.Get<WelneRo.Framework.Core.Services.Order.OrderingState.IOrderingStateService>(),
                schedulerProvider : simpleIoc.Get<WelneRo.Framework.Core.Services.Concurrency.ISchedulerProvider>(),
                orderBarInteractor : simpleIoc.Get<WelneRo.Framework.Presentation.Views.OrderBar.IOrderBarInteractor>(), 
                rewardsMediator : simpleIoc.Get<IRewardsMediator>(), 
                userService : simpleIoc.Get<WelneRo.Framework.Core.Services.User.IUserService>(), 
                navigationService : simpleIoc.Get<INavigationService>(), 
                loggerFactory : simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                rewardCardNavigation : simpleIoc.Get<WelneRo.Framework.Presentation.Views.Rewards.IRewardsNavigationService>(),
                rewardsService : simpleIoc.Get<WelneRo.Framework.Core.Services.Rewards.IRewardsService>()), Reuse.Transient);

            // OnboardingViewModel needs both the app navigation service and the framework's
            // locations navigation service.
            simpleIoc.Register(() => new OnboardingViewModel(
                navigationService : simpleIoc.Get<INavigationService>(),
                locationsNavigationService : simpleIoc.Get<WelneRo.Framework.Presentation.Views.Locations.ILocationsNavigationService>(), 
                applicationContextService: simpleIoc.Get<WelneRo.Framework.Core.Services.ApplicationContext.IApplicationContextService>()), Reuse.Transient);

            // SideBarMenuViewModel is the second holder of the singleton side-bar mediator. That
            // shared instance is the only link between it and SideBarViewModel in these
            // registrations.
            simpleIoc.Register(() => new SideBarMenuViewModel(
                sideBarNavigationMediator : simpleIoc.Get<ISideBarMediator>(), 
                linkOutService : simpleIoc.Get<ILinkOutService>()), Reuse.Transient);

            // ForgotPasswordViewModel gets its validator through the
            // IValidator<ForgotPasswordViewModel> key from SetupDependencies.
            simpleIoc.Register(() => new ForgotPasswordViewModel(
                navigationService: simpleIoc.Get<INavigationService>(),
                userService : simpleIoc.Get<WelneRo.Framework.Core.Services.User.IUserService>(), 
                operationFactory : simpleIoc.Get<IOperationFactory>(), 
                forgotPasswordViewModelValidator : simpleIoc.Get<FluentValidation.IValidator<ForgotPasswordViewModel>>()), Reuse.Transient);

            // Same dependency set as MenuViewModel minus the change-location confirmation
            // interactor.
            simpleIoc.Register(() => new SubmenuViewModel(
                navigationService : simpleIoc.Get<INavigationService>(),
                operationFactory : simpleIoc.Get<IOperationFactory>(), 
                loggerFactory : simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(), 
                orderingStateService : simpleIoc.Get<WelneRo.Framework.Core.Services.Order.OrderingState.IOrderingStateService>(), 
                schedulerProvider : simpleIoc.Get<WelneRo.Framework.Core.Services.Concurrency.ISchedulerProvider>(),
                menuService : simpleIoc.Get<WelneRo.Framework.Core.Services.Menu.IMenuService>(), 
                orderBarInteractor : simpleIoc.Get<WelneRo.Framework.Presentation.Views.OrderBar.IOrderBarInteractor>(),
                userInteractionService: simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>()), Reuse.Transient);

            // SelectProductFlowViewModel, like ComboFlowViewModel below, is built with no
            // dependencies at all.
            simpleIoc.Register(() => new SelectProductFlowViewModel(), Reuse.Transient);

            // ProductDetailsViewModel is where the product-customization pieces meet. It receives
            // the singleton IProductCustomizationMediator, the full and quick customizers, the
            // modifier mapper and formatter, the nutrition-facts interactor and the
            // product-details interactor factory.
            simpleIoc.Register(() => new ProductDetailsViewModel(
                navigationService: simpleIoc.Get<INavigationService>(), 
                operationFactory: simpleIoc.Get<IOperationFactory>(), 
                userService : simpleIoc.Get<WelneRo.Framework.Core.Services.User.IUserService>(),
                loggerFactory: simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(), 
                orderingStateService: simpleIoc.Get<WelneRo.Framework.Core.Services.Order.OrderingState.IOrderingStateService>(), 
                schedulerProvider: simpleIoc.Get<WelneRo.Framework.Core.Services.Concurrency.ISchedulerProvider>(), 
                featureTogglesService : simpleIoc.Get<WelneRo.Framework.FeatureToggles.IFeatureTogglesService>(), 
                modifierMapper: simpleIoc.Get<IModifierMapper>(), 
                productFullCustomizer: simpleIoc.Get<IProductFullCustomizer>(),
                productQuickCustomizer: simpleIoc.Get<IProductQuickCustomizer>(),
                productCustomizationMediator: simpleIoc.Get<IProductCustomizationMediator>(), 
                productDetailsInteractorFactory: simpleIoc.Get<IProductDetailsInteractorFactory>(),
                orderRepository: simpleIoc.Get<WelneRo.Framework.Core.Services.Order.IOrderRepository>(),
                createComboBundle: simpleIoc.Get<WelneRo.Framework.Core.Services.ComboBundle.Commands.ICreateComboBundleCommand>(),
                nutritionFactsInteractor: simpleIoc.Get<INutritionFactsInteractor>(),
                productCustomizationFormatter: simpleIoc.Get<IProductCustomizationFormatter>(),
                platformInteractions: simpleIoc.Get<WelneRo.Framework.Infrastructure.PlatformInteractrions.IPlatformInteractions>()), Reuse.Transient);

            // AvailableRewardsViewModel works through IOrderRewardsInteractor, a transient
            // registered in SetupDependencies, so each view model gets its own interactor.
            simpleIoc.Register(() => new AvailableRewardsViewModel(
                orderRewardsInteractor : simpleIoc.Get<IOrderRewardsInteractor>(),
                checkoutOrderContainer : simpleIoc.Get<WelneRo.Framework.Core.Services.Order.ICheckoutOrderContainer>(),
                schedulerProvider : simpleIoc.Get<WelneRo.Framework.Core.Services.Concurrency.ISchedulerProvider>(), 
                userService: simpleIoc.Get<WelneRo.Framework.Core.Services.User.IUserService>()), Reuse.Transient);

            // Order confirmation is wired through the framework's ConfigureOrderConfirmation,
            // called as a plain static method on simpleIoc. The lambda's ioc parameter is unused;
            // the captured simpleIoc supplies the navigation service instead.
            WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation.OrderConfirmationContainerExtensions.ConfigureOrderConfirmation(simpleIoc, ioc =>
                new OrderConfirmationInteractor(navigationService: simpleIoc.Get<INavigationService>()));

            // ProductCustomizationViewModel passes the full customizer as productCustomizer. It
            // shares the singleton customization mediator with ProductDetailsViewModel and
            // IncludedIngredientsViewModel.
            simpleIoc.Register(() => new ProductCustomizationViewModel(
                navigationService: simpleIoc.Get<INavigationService>(), 
                operationFactory: simpleIoc.Get<IOperationFactory>(), 
                productCustomizationMediator: simpleIoc.Get<IProductCustomizationMediator>(), 
                modifierMapper: simpleIoc.Get<IModifierMapper>(), 
                productCustomizer: simpleIoc.Get<IProductFullCustomizer>(), 
                userInteractionService: simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>(), 
                schedulerProvider: simpleIoc.Get<WelneRo.Framework.Core.Services.Concurrency.ISchedulerProvider>()), Reuse.Transient);
            // The size-selection view model, like the swap view model after it, needs only
            // navigation.
            simpleIoc.Register(() => new ProductCustomizationSizeSelectionViewModel(navigationService: simpleIoc.Get<INavigationService>()), Reuse.Transient);
            simpleIoc.Register(() => new ProductCustomizationSwapViewModel(navigationService: simpleIoc.Get<INavigationService>()), Reuse.Transient);

            simpleIoc.Register(() => new ComboFlowViewModel(), Reuse.Transient);
            // ComboWizardViewModel receives only navigation and the shared combo wizard mediator.
            // The default and extended wizard view models below get the same mediator plus their
            // interactor factories.
            simpleIoc.Register(() => new ComboWizardViewModel(
                navigationService: simpleIoc.Get<INavigationService>(),
                comboWizardMediator: simpleIoc.Get<IComboWizardMediator>()), Reuse.Transient);
            // DefaultComboWizardViewModel combines the IComboBundleContainer, the create and
            // add-to-bundle commands, the mediator, the scheduler and
            // IDefaultComboWizardInteractorFactory.
            simpleIoc.Register(() => new DefaultComboWizardViewModel(
                operationFactory: simpleIoc.Get<IOperationFactory>(), 
                navigationService: simpleIoc.Get<INavigationService>(), 
                comboProductContainer: simpleIoc.Get<WelneRo.Framework.Core.Services.ComboBundle.IComboBundleContainer>(),
                createComboBundleCommand: simpleIoc.Get<WelneRo.Framework.Core.Services.ComboBundle.Commands.ICreateComboBundleCommand>(), 
                addProductToComboBundleCommand: simpleIoc.Get<WelneRo.Framework.Core.Services.ComboBundle.Commands.IAddProductToComboBundleCommand>(), 
                comboWizardMediator: simpleIoc.Get<IComboWizardMediator>(), 
                schedulerProvider: simpleIoc.Get<WelneRo.Framework.Core.Services.Concurrency.ISchedulerProvider>(),
                defaultComboWizardInteractorFactory: simpleIoc.Get<IDefaultComboWizardInteractorFactory>()), Reuse.Transient);
            // ExtendedComboWizardViewModel has the same bundle, command, scheduler and mediator
            // dependencies as the default one, plus IUserInteractionService. It takes
            // IExtendedComboWizardInteractorFactory instead of the default factory.
            simpleIoc.Register(() => new ExtendedComboWizardViewModel(
                operationFactory : simpleIoc.Get<IOperationFactory>(), 
                navigationService : simpleIoc.Get<INavigationService>(), 
                userInteractionService : simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>(), 
                schedulerProvider : simpleIoc.Get<WelneRo.Framework.Core.Services.Concurrency.ISchedulerProvider>(), 
                comboProductContainer : simpleIoc.Get<WelneRo.Framework.Core.Services.ComboBundle.IComboBundleContainer>(), 
                createComboBundleCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.ComboBundle.Commands.ICreateComboBundleCommand>(), 
                addProductToComboBundleCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.ComboBundle.Commands.IAddProductToComboBundleCommand>(), 
                comboWizardMediator: simpleIoc.Get<IComboWizardMediator>(), 
                extendedComboWizardInteractorFactory : simpleIoc.Get<IExtendedComboWizardInteractorFactory>()), Reuse.Transient);
            // ComboReviewViewModel gets the retrieve-bundle command and
            // IComboReviewInteractorFactory, whose concrete interactors are registered without a
            // Reuse argument.
            simpleIoc.Register(() => new ComboReviewViewModel(
                navigationService: simpleIoc.Get<INavigationService>(), 
                operationFactory: simpleIoc.Get<IOperationFactory>(),
                comboProductContainer: simpleIoc.Get<WelneRo.Framework.Core.Services.ComboBundle.IComboBundleContainer>(),
                schedulerProvider: simpleIoc.Get<WelneRo.Framework.Core.Services.Concurrency.ISchedulerProvider>(),
                retrieveComboBundleCommand: simpleIoc.Get<WelneRo.Framework.Core.Services.ComboBundle.Commands.IRetrieveComboBundleCommand>(),
                comboReviewInteractorFactory: simpleIoc.Get<IComboReviewInteractorFactory>()), Reuse.Transient);

            // DatePickerViewModel comes from the framework's date picker namespace and is
            // registered here with only a navigation service.
            simpleIoc.Register(() => new DatePickerViewModel(
                navigationService: simpleIoc.Get<INavigationService>()), Reuse.Transient);

            // RewardPointsViewModel is the second holder of the singleton IRewardsMediator. It and
            // SpecialOffersViewModel are the two consumers of IRewardCardInteractor, whose
            // registration has no Reuse argument.
            simpleIoc.Register<RewardPointsViewModel>(() =>
                new RewardPointsViewModel(
                    navigationService : simpleIoc.Get<INavigationService>(),
                    rewardsNavigationService : simpleIoc.Get<WelneRo.Framework.Presentation.Views.Rewards.IRewardsNavigationService>(),
                    userService : simpleIoc.Get<WelneRo.Framework.Core.Services.User.IUserService>(),
                    userShortProfileService : simpleIoc.Get<WelneRo.Framework.Core.Services.User.IUserShortProfileService>(),
                    getLoyaltyBalanceChangedCommand: simpleIoc.Get<WelneRo.Framework.Core.Services.Rewards.Commands.IGetLoyaltyBalanceChangedCommand>(),
                    schedulerProvider : simpleIoc.Get<WelneRo.Framework.Core.Services.Concurrency.ISchedulerProvider>(),
                    rewardCardInteractor: simpleIoc.Get<WelneRo.Framework.Presentation.Views.Rewards.IRewardCardInteractor>(),
                    rewardsMediator : simpleIoc.Get<IRewardsMediator>(),
                    operationFactory : simpleIoc.Get<IOperationFactory>(),
                    loggerFactory : simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>()), Reuse.Transient);
            // SpecialOffersViewModel gets no rewards mediator, so unlike RewardPointsViewModel and
            // RewardsViewModel it does not hold their shared instance.
            simpleIoc.Register<SpecialOffersViewModel>(() =>
                new SpecialOffersViewModel(
                    navigationService : simpleIoc.Get<INavigationService>(),
                    userService : simpleIoc.Get<WelneRo.Framework.Core.Services.User.IUserService>(),
                    getLoyaltyBalanceChangedCommand: simpleIoc.Get<WelneRo.Framework.Core.Services.Rewards.Commands.IGetLoyaltyBalanceChangedCommand>(),
                    schedulerProvider : simpleIoc.Get<WelneRo.Framework.Core.Services.Concurrency.ISchedulerProvider>(),
                    rewardCardInteractor: simpleIoc.Get<WelneRo.Framework.Presentation.Views.Rewards.IRewardCardInteractor>(),
                    loggerFactory : simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>()), Reuse.Transient);
            // AddPromoCodeViewModel receives two coupon commands, one from the loyalty services
            // and one from the order services, plus its validator keyed by
            // IValidator<AddPromoCodeViewModel>.
            simpleIoc.Register(() => new AddPromoCodeViewModel(
                navigationService : simpleIoc.Get<INavigationService>(),
                applyCouponCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.Loyalty.Commands.IApplyCouponCommand>(),
                applyOrderCouponCommand : simpleIoc.Get<WelneRo.Framework.Core.Services.Order.Commands.IApplyOrderCouponCommand>(),
                userInteractionService : simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>(),
                operationFactory : simpleIoc.Get<IOperationFactory>(),
                addPromoCodeValidator : simpleIoc.Get<FluentValidation.IValidator<AddPromoCodeViewModel>>()), Reuse.Transient);
            // LoyaltyProgramDetailsViewModel receives the program-details command and the
            // unqualified ILinkOutService.
            simpleIoc.Register(() => new LoyaltyProgramDetailsViewModel(
                operationFactory : simpleIoc.Get<IOperationFactory>(),
                getLoyaltyProgramDetailsCommand : simpleIoc.Get<IGetLoyaltyProgramDetailsCommand>(),
                navigationService : simpleIoc.Get<INavigationService>(), 
                linkOutService : simpleIoc.Get<ILinkOutService>()), Reuse.Transient);
            // RedeemInBasketViewModel is passed only the navigation service, as a positional
            // argument.
            simpleIoc.Register<RedeemInBasketViewModel>(() => 
                new RedeemInBasketViewModel(simpleIoc.Get<INavigationService>()), Reuse.Transient);
            // The twelve arguments here are positional, so they must follow the constructor's
            // parameter order. Unlike the named arguments elsewhere, reordering the constructor's
            // parameters changes which argument lands where.
            simpleIoc.Register<RecentOrdersViewModel>(() =>
                new RecentOrdersViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<WelneRo.Framework.Presentation.Views.Ordering.IOrderingNavigationService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<WelneRo.Framework.Presentation.Views.OrderBar.IOrderBarInteractor>(),
                    simpleIoc.Get<WelneRo.Framework.Core.Services.Order.OrderingState.IOrderingStateService>(),
                    simpleIoc.Get<WelneRo.Framework.Core.Services.Concurrency.ISchedulerProvider>(),
                    simpleIoc.Get<WelneRo.Framework.Core.Services.User.IUserService>(),
                    simpleIoc.Get<WelneRo.Framework.Application.Services.UserInteraction.IUserInteractionService>(),
                    simpleIoc.Get<WelneRo.Framework.FeatureToggles.IFeatureTogglesService>(),
                    simpleIoc.Get<WelneRo.Framework.Core.Services.Order.Commands.IGetRecentOrdersCommand>(),
                    simpleIoc.Get<WelneRo.Framework.Core.Services.Order.Commands.IReorderCommand>(),
                    simpleIoc.Get<WelneRo.Framework.Core.Services.Order.IOrderRepository>()), Reuse.Transient);
            
            // IncludedIngredientsViewModel is the third holder of the singleton
            // IProductCustomizationMediator, so it works on the same mediator instance as the
            // customization and details view models.
            simpleIoc.Register(() => new IncludedIngredientsViewModel(
                navigationService : simpleIoc.Get<INavigationService>(), 
                productCustomizationMediator : simpleIoc.Get<IProductCustomizationMediator>()), Reuse.Transient);
        }

        /// <summary>
        /// Wraps the provider in DefaultLifecycleViewModelFactory and installs it through
        /// LifecycleViewModelProvider's static SetFactory, which is state not tied to this
        /// bootstrapper instance.
        /// </summary>
        private void SetupViewModelProvider(IServiceProvider serviceProvider)
        {
            LifecycleViewModelProvider.SetFactory(new DefaultLifecycleViewModelFactory(serviceProvider));
        }

        /// <inheritdoc />
        public override void Startup(BootstrapperConfig config)
        {
            // Runs the base startup first, then adds the app's deep-link handlers.
            base.Startup(config);

            // Unlike the lambdas in Register, the services used below are fetched immediately, so
            // each handler holds the instance the provider returns at this point.
            var serviceProvider = config.GetServiceProvider();

            AddDeepLinkHandlers(serviceProvider);
        }

        /// <summary>
        /// Adds seven app deep-link handlers to the framework's handler registry.
        /// IDeepLinksNavigationService is fetched anew for each handler, and whether those calls
        /// return one shared instance depends on how that service was registered.
        /// </summary>
        private void AddDeepLinkHandlers(IServiceProvider serviceProvider)
        {
            // The registry is looked up as IDeepLinkHandlerRegistry<IDeepLinkHandler>, so only a
            // registry registered under that exact generic argument is found.
            var deepLinkRegistry = serviceProvider
                .GetRequiredService<WelneRo.Framework.DeepLinks.IDeepLinkHandlerRegistry<WelneRo.Framework.DeepLinks.IDeepLinkHandler>>();

            // The start-order, menu, recent-orders, rewards and order-review handlers each take
            // only the deep-link navigation service.
            deepLinkRegistry.Add(new StartOrderDeepLinkHandler(
                serviceProvider.GetRequiredService<IDeepLinksNavigationService>()));
            deepLinkRegistry.Add(new MenuDeepLinkHandler(
                serviceProvider.GetRequiredService<IDeepLinksNavigationService>()));
            deepLinkRegistry.Add(new RecentOrdersDeepLinkHandler(
                serviceProvider.GetRequiredService<IDeepLinksNavigationService>()));
            deepLinkRegistry.Add(new RewardsDeepLinkHandler(
                serviceProvider.GetRequiredService<IDeepLinksNavigationService>()));
            deepLinkRegistry.Add(new OrderReviewDeepLinkHandler(
                serviceProvider.GetRequiredService<IDeepLinksNavigationService>()));
            // The create-account and special-offer handlers also take ISessionInfoContainer, and
            // they are the only handlers here with a second dependency.
            deepLinkRegistry.Add(new CreateAccountDeepLinkHandler(
                serviceProvider.GetRequiredService<IDeepLinksNavigationService>(),
                serviceProvider.GetRequiredService<WelneRo.Framework.User.Session.ISessionInfoContainer>()));
            deepLinkRegistry.Add(new SpecialOfferDetailsDeepLinkHandler(
                serviceProvider.GetRequiredService<IDeepLinksNavigationService>(),
                serviceProvider.GetRequiredService<WelneRo.Framework.User.Session.ISessionInfoContainer>()));
        }
    }
}
