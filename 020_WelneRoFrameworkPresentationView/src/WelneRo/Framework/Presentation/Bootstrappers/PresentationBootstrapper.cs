/*
 * Registers the presentation layer's dependencies with the app's containers: a table-side
 * configuration, FluentValidation validators for several view models, interactors that sit between
 * view models and the navigation services, commands and services, and the view models themselves.
 * Register first lets the base bootstrapper run, then takes the simple IoC container and a service
 * collection from the config and fills them in four steps. Each registration supplies a factory
 * lambda whose Get calls run only when that factory is invoked, so an entry may name a dependency
 * registered later in this file or elsewhere, provided everything is registered before the first
 * resolve. Most entries go into the simple container; the upsell picker interactor is added to the
 * service collection but still takes its arguments from the simple container.
 */
using Microsoft.Extensions.Logging;
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using FlexiMvvm.Operations;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Application.Services.Clipboard;
using WelneRo.Framework.Application.Services.Share;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.AppStore;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.BarCode;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Curbside;
using WelneRo.Framework.Core.Services.Delivery;
using WelneRo.Framework.Core.Services.LinkOutService;
using WelneRo.Framework.Core.Services.Loyalty.Commands;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;
using WelneRo.Framework.Core.Services.Menu.NutritionInformation;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.OrderConfiguration;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Core.Services.Order.OrderTips;
using WelneRo.Framework.Core.Services.Order.OrderTransfer;
using WelneRo.Framework.Core.Services.Order.UserArrivalNotification;
using WelneRo.Framework.Core.Services.OloPayment;
using WelneRo.Framework.Core.Services.OloPayment.Command;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using WelneRo.Framework.Core.Services.Rewards;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Core.Services.User.Commands;
using WelneRo.Framework.Core.Services.UserContext;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Infrastructure.Dispatchers;
using WelneRo.Framework.Infrastructure.PlatformInteractrions;
using WelneRo.Framework.Infrastructure.Security;
using WelneRo.Framework.Ordering.Upsells.Views;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Presentation.Services;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Account;
using WelneRo.Framework.Presentation.Views.Account.MessagingPreferences;
using WelneRo.Framework.Presentation.Views.Account.Profile;
using WelneRo.Framework.Presentation.Views.Account.Unauthorized;
using WelneRo.Framework.Presentation.Views.CreditCard;
using WelneRo.Framework.Presentation.Views.DatePicker;
using WelneRo.Framework.Presentation.Views.Delivery.DeliveryAddressSelection;
using WelneRo.Framework.Presentation.Views.Delivery.DeliveryDetails;
using WelneRo.Framework.Presentation.Views.Delivery.DeliveryFromLocationsSelection;
using WelneRo.Framework.Presentation.Views.GiftCard;
using WelneRo.Framework.Presentation.Views.OrderPromoCode;
using WelneRo.Framework.Presentation.Views.Locations;
using WelneRo.Framework.Presentation.Views.Locations.Curbside.AddNewCar;
using WelneRo.Framework.Presentation.Views.Locations.Curbside.SelectCar;
using WelneRo.Framework.Presentation.Views.Locations.FavoriteLocation;
using WelneRo.Framework.Presentation.Views.Locations.LocationDetails;
using WelneRo.Framework.Presentation.Views.Locations.LocationList;
using WelneRo.Framework.Presentation.Views.Locations.LocationMap;
using WelneRo.Framework.Presentation.Views.Locations.OrderType;
using WelneRo.Framework.Presentation.Views.Locations.PickupOptions;
using WelneRo.Framework.Presentation.Views.Locations.ChangeLocationConfirmation;
using WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Presentation.Views.Locations.TableSide;
using WelneRo.Framework.Presentation.Views.Locations.TableSide.TableSideNumber;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.Ordering.ChangeOrderConfiguration;
using WelneRo.Framework.Presentation.Views.Ordering.Components.DeliveryInstructions;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderDetails;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips;
using WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods;
using WelneRo.Framework.Presentation.Views.Ordering.DeliveryInstructions;
using WelneRo.Framework.Presentation.Views.Ordering.LostProducts;
using WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation;
using WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout;
using WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.ContactInfo;
using WelneRo.Framework.Presentation.Views.Ordering.OrderReview;
using WelneRo.Framework.Presentation.Views.Ordering.PickupTime;
using WelneRo.Framework.Presentation.Views.Ordering.RecentOrders;
using WelneRo.Framework.Presentation.Views.Ordering.UserArrivalNotification;
using WelneRo.Framework.Presentation.Views.Ordering.Upsells;
using WelneRo.Framework.Presentation.Views.OrderBar;
using WelneRo.Framework.Presentation.Views.Payments;
using WelneRo.Framework.Presentation.Views.Payments.PaymentDetails;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Presentation.Views.Rewards.EarnPoints;
using WelneRo.Framework.Presentation.Views.Rewards.PromoCode;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemInApp;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemInStore;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemReward;
using WelneRo.Framework.Presentation.Views.Rewards.ReferFriend;
using WelneRo.Framework.Presentation.Views.Rewards.RewardDetails;
using WelneRo.Framework.Presentation.Views.Rewards.RewardsHistory;
using WelneRo.Framework.Presentation.Views.Rewards.ScanBarcode;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts;
using WelneRo.Framework.Presentation.Views.Menu.Submenu;
using WelneRo.Framework.Presentation.Views.NutritionInformation;
using WelneRo.Framework.Presentation.Views.RecentsAndFavorites;
using WelneRo.Framework.Presentation.Views.UpdateRequired;
using WelneRo.Framework.Presentation.Views.SpecialInstructions;
using WelneRo.Framework.User.Session;
using WelneRo.Framework.Views;
using FluentValidation;

namespace WelneRo.Framework.Presentation.Bootstrappers
{
    /// <summary>
    /// The only public entry point is the Register override; the private Setup methods hold the
    /// registrations and are reached only through it.
    /// </summary>
    public class PresentationBootstrapper : BootstrapperBase
    {
        /// <summary>
        /// Receives the bootstrapper config that carries both containers. The four Setup calls only
        /// record factories, so no view model, interactor or validator is constructed while this
        /// method runs.
        /// </summary>
        public override void Register(BootstrapperConfig config)
        {
            // Keeps the base class's registrations; leaving this call out would drop whatever
            // BootstrapperBase registers.
            base.Register(config);

            // The simple container captured here is closed over by every factory lambda below and
            // is read again each time one of them runs, so it has to stay usable for as long as
            // anything is resolved.
            var simpleIoc = config.GetSimpleIoc();
            var serviceCollection = config.GetServiceCollection();
            // Nothing is resolved during these calls, so their order does not affect which
            // instance a Get returns later; it only groups dependencies, validators, interactors
            // and view models.
            SetupDependencies(simpleIoc);
            SetupValidators(simpleIoc);
            SetupInteractors(simpleIoc, serviceCollection);
            SetupViewModels(simpleIoc);
        }

        /// <summary>
        /// Singleton reuse is requested for the table-side configuration. Both
        /// TableSideNumberValidator and TableSideNumberViewModel resolve ITableSideConfig, so this
        /// setting decides whether the two read the same configuration object.
        /// </summary>
        private void SetupDependencies(ISimpleIoc simpleIoc)
        {
            simpleIoc.Register<ITableSideConfig>(() => new TableSideConfig(), FlexiMvvm.Ioc.Reuse.Singleton);
        }

        /// <summary>
        /// Maps each closed IValidator&lt;T&gt; to a concrete validator, keyed by the view model
        /// type it checks. No reuse argument is passed, so the container's default reuse applies.
        /// Consumers ask for these by the exact closed interface, so the type argument must match
        /// what they request; for example ProfileViewModel asks for
        /// IValidator&lt;ProfileInfoViewModel&gt;, not a validator keyed by its own type.
        /// </summary>
        private void SetupValidators(ISimpleIoc simpleIoc)
        {
            // ScanBarcodeViewModel receives this validator directly in its constructor, while its
            // interactor gets none.
            simpleIoc.Register<IValidator<ScanBarcodeViewModel>>(() => new ScanBarcodeViewModelValidator());
            // PromoCodeViewModel does not receive this validator; it is injected into
            // PromoCodeInteractor instead, so validation of that view model happens through the
            // interactor.
            simpleIoc.Register<IValidator<PromoCodeViewModel>>(() => new PromoCodeViewModelValidator());
            simpleIoc.Register<IValidator<AddCreditCardViewModel>>(() => new AddCreditCardViewModelValidator());
            simpleIoc.Register<IValidator<AddGiftCardViewModel>>(() => new AddGiftCardViewModelValidator());
            simpleIoc.Register<IValidator<ContactInfoViewModel>>(() => new ContactInfoViewModelValidator());
            simpleIoc.Register<IValidator<ManualEnteringRewardViewModel>>(() => new ManualEnteringRewardViewModelValidator());
            simpleIoc.Register<IValidator<ProfileInfoViewModel>>(() => new ProfileInfoViewModelValidator());
            simpleIoc.Register<IValidator<AddNewCarViewModel>>(() => new AddNewCarViewModelValidator());
            // The key is IValidator<CustomTipsViewModel> while the class is CustomTipValidator;
            // the key is what the CustomTipsViewModel registration looks up, so renaming the class
            // does not affect resolution.
            simpleIoc.Register<IValidator<CustomTipsViewModel>>(() => new CustomTipValidator());
            // The only validator with a constructor dependency. The Get inside the lambda runs
            // when the validator is built, not here, so ITableSideConfig only has to be registered
            // by the time TableSideNumberViewModel is first resolved.
            simpleIoc.Register<IValidator<TableSideNumberViewModel>>(() => new TableSideNumberValidator(simpleIoc.Get<ITableSideConfig>()));
        }

        /// <summary>
        /// Registers the interactors, which receive navigation services, commands and the user
        /// interaction service and are passed into view models. Several depend on other
        /// interactors: resolving IInvalidOrderTimeInteractor resolves an IOrderDetailsInteractor,
        /// which in turn resolves an IChangeOrderConfigurationInteractor, and
        /// EditProductInteractor, OrderPromoCodeInteractor and PromoCodeInteractor each pull in
        /// that chain. Because resolution is lazy, the order of Register calls here does not have
        /// to follow that dependency order.
        /// </summary>
        private void SetupInteractors(ISimpleIoc simpleIoc, IServiceCollection serviceCollection)
        {
            // RewardCardInteractor and RewardDetailsInteractor take the same five arguments in the
            // same positions; arguments are passed positionally, so a constructor change to either
            // class needs its own registration updated to match.
            simpleIoc.Register<IRewardCardInteractor>(() => new RewardCardInteractor
            (
                simpleIoc.Get<ISetRewardCommand>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IRewardsNavigationService>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<IOrderRepository>()
            ));
            
            simpleIoc.Register<IRewardDetailsInteractor>(() => new RewardDetailsInteractor
            (
                simpleIoc.Get<ISetRewardCommand>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IRewardsNavigationService>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<IOrderRepository>()
            ));
            
            simpleIoc.Register<IRedeemInStoreInteractor>(() => new RedeemInStoreInteractor
            (
                simpleIoc.Get<IRewardsNavigationService>()
            ));
            
            // ReferFriendInteractor is the only rewards interactor here given the share and
            // clipboard services in addition to navigation and user interaction.
            simpleIoc.Register<IReferFriendInteractor>(() => new ReferFriendInteractor
            (
                simpleIoc.Get<IRewardsNavigationService>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<IShareService>(),
                simpleIoc.Get<IClipboardService>()
            ));
            
            simpleIoc.Register<IEarnPointsInteractor>(() => new EarnPointsInteractor
            (
                simpleIoc.Get<IRewardsNavigationService>()
            ));
            
            // ScanBarcodeInteractor takes the barcode service alongside rewards navigation; the
            // ScanBarcodeViewModel validator is not part of this registration.
            simpleIoc.Register<IScanBarcodeInteractor>(() => new ScanBarcodeInteractor
            (
                simpleIoc.Get<IRewardsNavigationService>(),
                simpleIoc.Get<IBarcodeService>()
            ));
            
            simpleIoc.Register<IRedeemInAppAddToBasketInteractor>(() => new RedeemInAppAddToBasketInteractor
            (
                simpleIoc.Get<IRewardsNavigationService>()
            ));
            
            // Takes ten arguments, among them the duplicate, delete, favorite, create-order and
            // rebuild-cart commands and IInvalidOrderTimeInteractor. Resolving it therefore also
            // resolves the InvalidOrderTimeInteractor, OrderDetailsInteractor and
            // ChangeOrderConfigurationInteractor chain.
            simpleIoc.Register<IEditProductInteractor>(() => new EditProductInteractor
            (
                simpleIoc.Get<IMenuNavigationService>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IDuplicateProductCommand>(),
                simpleIoc.Get<IDeleteProductCommand>(),
                simpleIoc.Get<IAddFavoriteProductCommand>(),
                simpleIoc.Get<IRemoveFavoriteProductCommand>(),
                simpleIoc.Get<ICreateNewOrderCommand>(),
                simpleIoc.Get<IRebuildCartCommand>(),
                simpleIoc.Get<IInvalidOrderTimeInteractor>()
            ));
            
            // OrderPromoCodeInteractor is given IRemoveOrderCouponCommand, while
            // PromoCodeInteractor below is given the apply-coupon and apply-order-coupon commands;
            // both also receive IInvalidOrderTimeInteractor.
            simpleIoc.Register<IOrderPromoCodeInteractor>(() => new OrderPromoCodeInteractor
            (
                simpleIoc.Get<IRewardsNavigationService>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IRemoveOrderCouponCommand>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<IInvalidOrderTimeInteractor>()
            ));
            
            // The last argument is the PromoCodeViewModel validator registered in SetupValidators;
            // PromoCodeViewModel itself gets only this interactor.
            simpleIoc.Register<IPromoCodeInteractor>(() => new PromoCodeInteractor
            (
                simpleIoc.Get<IRewardsNavigationService>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<IApplyCouponCommand>(),
                simpleIoc.Get<IApplyOrderCouponCommand>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IInvalidOrderTimeInteractor>(),
                simpleIoc.Get<IValidator<PromoCodeViewModel>>()
            ));
            
            // Registered under ISpecialInstructionsInteractor, the key
            // SpecialInstructionsViewModel requests; it needs only the general navigation service.
            simpleIoc.Register<ISpecialInstructionsInteractor>(() => new SpecialInstructionsInteractror
            (
                simpleIoc.Get<INavigationService>()
            ));
            
            // Depends on IChangeOrderConfigurationInteractor, which is registered a few entries
            // below; since the lambda runs later, the order of the two Register calls does not
            // matter. InvalidOrderTimeInteractor, OrderReviewViewModel, OrderCheckoutViewModel and
            // LocationSettingsConfirmationViewModel all request IOrderDetailsInteractor.
            simpleIoc.Register<IOrderDetailsInteractor>(() => new OrderDetailsInteractor
            (
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<INavigationService>(),
                simpleIoc.Get<ILocationsNavigationService>(),
                simpleIoc.Get<IOrderingNavigationService>(),
                simpleIoc.Get<IChangeOrderConfigurationInteractor>(),
                simpleIoc.Get<IOrderConfigurationContainer>(),
                simpleIoc.Get<IOrderingStateService>()
            ));

            // Also receives IChangeOrderConfigurationInteractor and the feature toggles service;
            // OrderBarInteractor in turn takes both this interactor and the change-order one.
            simpleIoc.Register<IChangeLocationConfirmationInteractor>(() => new ChangeLocationConfirmationInteractor
            (
                simpleIoc.Get<ILocationsNavigationService>(),
                simpleIoc.Get<IFeatureTogglesService>(),
                simpleIoc.Get<IChangeOrderConfigurationInteractor>()
            ));
            
            // Requested by five registrations in this file: OrderDetailsInteractor,
            // ChangeLocationConfirmationInteractor, OrderBarInteractor, InvalidOrderTimeInteractor
            // and OrderCheckoutViewModel. A change to its constructor arguments therefore reaches
            // all of those resolution paths.
            simpleIoc.Register<IChangeOrderConfigurationInteractor>(() => new ChangeOrderConfigurationInteractor
            (
                simpleIoc.Get<ICurrentOrderTransferCommand>(),
                simpleIoc.Get<IGetOrderingStateCommand>(),
                simpleIoc.Get<ISetDefaultOrderModeCommand>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<IOrderConfigurationContainer>(),
                simpleIoc.Get<IOrderingNavigationService>(),
                simpleIoc.Get<IOperationFactory>()
            ));
            
            // OrderBarInteractor is requested by RecentsAndFavoritesViewModel and
            // SubmenuViewModel.
            simpleIoc.Register<IOrderBarInteractor>(() => new OrderBarInteractor
            (
                simpleIoc.Get<IOrderingNavigationService>(),
                simpleIoc.Get<IChangeLocationConfirmationInteractor>(),
                simpleIoc.Get<IChangeOrderConfigurationInteractor>()
            ));
            
            // Singleton reuse is requested for the locations mediator. LocationsViewModel,
            // LocationListViewModel, LocationMapViewModel, PickupOptionsViewModel,
            // SelectCarViewModel and TableSideNumberViewModel all resolve ILocationsMediator, so
            // this setting governs whether they reach one shared instance.
            simpleIoc.Register<ILocationsMediator>(() => new LocationsMediator(), FlexiMvvm.Ioc.Reuse.Singleton);
            
            simpleIoc.Register<IOrderConfirmationInteractor>(() => new OrderConfirmationInteractor
            (
                simpleIoc.Get<INavigationService>(),
                simpleIoc.Get<IRewardsNavigationService>(),
                simpleIoc.Get<IOrderingNavigationService>()
            ));
            
            // OrderConfirmationViewModel is the only registration here that requests
            // IOrderInfoInteractor.
            simpleIoc.Register<IOrderInfoInteractor>(() => new OrderInfoInteractor
            (
                simpleIoc.Get<IPlatformInteractions>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<ILoggerFactory>()
            ));
            
            simpleIoc.Register<ISubmenuInteractor>(() => new SubmenuInteractor
            (
                simpleIoc.Get<IMenuNavigationService>(),
                simpleIoc.Get<IUserInteractionService>()
            ));
            
            // Singleton reuse is requested; RedeemRewardViewModel and RewardQrCodeViewModel both
            // resolve IRedeemRewardMediator, so this setting decides whether they share one
            // instance.
            simpleIoc.Register<IRedeemRewardMediator>(() => new RedeemRewardMediator(), FlexiMvvm.Ioc.Reuse.Singleton);
            
            // Also singleton reuse; in this file only RecentsAndFavoritesViewModel requests
            // IRecentsAndFavoritesMediator.
            simpleIoc.Register<IRecentsAndFavoritesMediator>(() => new RecentsAndFavoritesMediator(), FlexiMvvm.Ioc.Reuse.Singleton);

            // RecentOrdersViewModel, RecentsAndFavoritesViewModel and FavoriteProductsViewModel
            // all request this interactor; it takes four navigation services and no commands.
            simpleIoc.Register<IRecentsAndFavoritesInteractor>(() => new RecentsAndFavoritesInteractor
            (
                simpleIoc.Get<INavigationService>(),
                simpleIoc.Get<IMenuNavigationService>(),
                simpleIoc.Get<IOrderingNavigationService>(),
                simpleIoc.Get<IAccountNavigationService>()
            ));

            // Receives ICleanUpOrderStateCommand together with the operation factory, locations
            // navigation and user interaction; LocationSettingsConfirmationViewModel is its
            // consumer here.
            simpleIoc.Register<ILocationSettingsConfirmationInteractor>(() => new LocationSettingsConfirmationInteractor
            (
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<ILocationsNavigationService>(),
                simpleIoc.Get<ICleanUpOrderStateCommand>(),
                simpleIoc.Get<IUserInteractionService>()
            ));
            
            // Unlike most interactors, this one is registered with singleton reuse, passed as the
            // second argument after the factory. Under singleton reuse the operation factory and
            // app store service resolved on the first build stay attached to the shared instance.
            simpleIoc.Register<IUpdateRequiredInteractor>(() => new UpdateRequiredInteractor
            (
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IAppStoreService>()
            ), FlexiMvvm.Ioc.Reuse.Singleton);
            
            // Also singleton reuse; UnauthorizedViewModel receives this interactor together with
            // the authentication service.
            simpleIoc.Register<IUnauthorizedInteractor>(() => new UnauthorizedInteractor
            (
                simpleIoc.Get<IAccountNavigationService>()
            ), FlexiMvvm.Ioc.Reuse.Singleton);
            
            // Combines the tips configuration and set-tips commands with IUserContextContainer;
            // OrderCheckoutViewModel is the registration that requests it.
            simpleIoc.Register<IOrderTipsInteractor>(() => new OrderTipsInteractor
            (
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IOrderingNavigationService>(),
                simpleIoc.Get<IGetTipsConfigCommand>(),
                simpleIoc.Get<ISetTipsCommand>(),
                simpleIoc.Get<IUserContextContainer>()
            ));
            
            // Takes the menu service and menu navigation; OrderReviewViewModel requests it along
            // with its many other dependencies.
            simpleIoc.Register<IOrderReviewInteractor>(() => new OrderReviewInteractor
            (
                simpleIoc.Get<IMenuService>(),
                simpleIoc.Get<IMenuNavigationService>()
            ));

            // CustomTipsViewModel requests this interactor together with the CustomTipValidator
            // registered under IValidator<CustomTipsViewModel>.
            simpleIoc.Register<IOrderCustomTipsInteractor>(() => new OrderCustomTipsInteractor
            (
                simpleIoc.Get<IOrderingNavigationService>()
            ));

            // DeliveryInstructionsInteractor, requested by DeliveryInstructionsViewModel, takes
            // only ordering navigation; DeliveryInstructionInfoInteractor below also takes
            // ISetDeliveryInstructionsCommand and is requested by OrderCheckoutViewModel.
            simpleIoc.Register<IDeliveryInstructionsInteractor>(() => new DeliveryInstructionsInteractor
            (
                simpleIoc.Get<IOrderingNavigationService>()
            ));

            simpleIoc.Register<IDeliveryInstructionInfoInteractor>(() => new DeliveryInstructionInfoInteractor
            (
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IOrderingNavigationService>(),
                simpleIoc.Get<ISetDeliveryInstructionsCommand>()
            ));

            // NutritionInformationViewModel gets only this interactor, so the nutrition
            // information command reaches that view model through it.
            simpleIoc.Register<INutritionInformationInteractor>(() => new NutritionInformationInteractor
            (
                simpleIoc.Get<IGetNutritionInformationCommand>(),
                simpleIoc.Get<INavigationService>(),
                simpleIoc.Get<IOperationFactory>()
            ));
            
            // Takes both menu and rewards navigation plus the loyalty history command;
            // RewardsHistoryViewModel requests it with an operation factory.
            simpleIoc.Register<IRewardsHistoryInteractor>(() => new RewardsHistoryInteractor
            (
                simpleIoc.Get<IMenuNavigationService>(),
                simpleIoc.Get<IRewardsNavigationService>(),
                simpleIoc.Get<IGetLoyaltyHistoryCommand>()
            ));
            
            // Two interfaces named IGetPaymentMethodsCommand exist in different namespaces, so
            // both are written fully qualified and both must be registered; they are passed in the
            // OloPayment then FreedomPay order the constructor expects. IPaymentDetailsInteractor
            // is also requested by PaymentDetailsViewModel.
            simpleIoc.Register<IPaymentMethodInteractor>(() => new PaymentMethodInteractor
            (
                simpleIoc.Get<IPaymentDetailsInteractor>(),
                simpleIoc.Get<IFeatureTogglesService>(),
                simpleIoc.Get<IOrderingNavigationService>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<ILoggerFactory>(),
                simpleIoc.Get<WelneRo.Framework.Core.Services.OloPayment.Command.IGetPaymentMethodsCommand>(),
                simpleIoc.Get<WelneRo.Framework.Core.Services.FreedomPay.IGetPaymentMethodsCommand>()
            ));
            
            // FrameworkSelectLocationInteractor is the implementation behind
            // ISelectLocationInteractor; LocationsViewModel and LocationDetailsViewModel both
            // request it.
            simpleIoc.Register<ISelectLocationInteractor>(() => new FrameworkSelectLocationInteractor
            (
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<ISchedulerProvider>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<IOrderConfigurationContainer>(),
                simpleIoc.Get<ILocationsNavigationService>(),
                simpleIoc.Get<IFavoriteLocationService>()
            ));
            
            // OrderConfirmationViewModel is the registration that requests
            // IUserArrivalNotificationInteractor.
            simpleIoc.Register<IUserArrivalNotificationInteractor>(() => new UserArrivalNotificationInteractor
            (
                simpleIoc.Get<IUserArrivalNotificationService>(),
                simpleIoc.Get<IOrderingNavigationService>()
            ));
            
            // Takes IOrderDetailsInteractor and IChangeOrderConfigurationInteractor, so resolving
            // it resolves both; EditProductInteractor, OrderPromoCodeInteractor,
            // PromoCodeInteractor, OrderReviewViewModel and OrderCheckoutViewModel request this
            // interactor.
            simpleIoc.Register<IInvalidOrderTimeInteractor>(() => new InvalidOrderTimeInteractor
            (
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<IOrderingStateService>(),
                simpleIoc.Get<IOrderDetailsInteractor>(),
                simpleIoc.Get<IChangeOrderConfigurationInteractor>()
            ));

            // Added to the service collection rather than the simple container. The factory
            // ignores its serviceProvider parameter and reads every argument from simpleIoc, so
            // the listed commands and services must be registered there when the interactor is
            // first built. Singleton reuse is requested as the last argument.
            serviceCollection.Add<IUpsellPickerInteractor, UpsellPickerInteractor>(serviceProvider =>
                new UpsellPickerInteractor(
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IUserInteractionService>(),
                    simpleIoc.Get<IAddUpsellCommand>(),
                    simpleIoc.Get<IGetUpsellsCommand>(),
                    simpleIoc.Get<IFeatureTogglesService>()),
                FlexiMvvm.Ioc.Reuse.Singleton
            );
        }

        /// <summary>
        /// Registers each view model under its concrete class: Register is called without a type
        /// argument, so the key is the type the lambda returns. Views therefore resolve view models
        /// by class, while the view models' own dependencies are looked up by interface. No reuse
        /// argument is passed, so the container's default reuse applies to every view model here.
        /// </summary>
        private void SetupViewModels(ISimpleIoc simpleIoc)
        {
            // RewardDetailsViewModel and RedeemInStoreViewModel both receive IRewardCostFormatter.
            simpleIoc.Register(() => new RewardDetailsViewModel
            (
                simpleIoc.Get<IRewardCostFormatter>(),
                simpleIoc.Get<IRewardDetailsInteractor>()
            ));
            
            // RedeemInStoreViewModel and RewardQrCodeViewModel are the registrations in this
            // method that request IDispatcher.
            simpleIoc.Register(() => new RedeemInStoreViewModel
            (
                simpleIoc.Get<IGetRedemptionCommand>(),
                simpleIoc.Get<IRewardCostFormatter>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IDispatcher>(),
                simpleIoc.Get<IRedeemInStoreInteractor>()
            ));
            
            simpleIoc.Register(() => new ReferFriendViewModel
            (
                simpleIoc.Get<IGetReferralCodeCommand>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IReferFriendInteractor>()
            ));
            
            // Receives IGetUserAsQrCodeCommand and delegates navigation to EarnPointsInteractor,
            // which takes only rewards navigation.
            simpleIoc.Register(() => new EarnPointsViewModel
            (
                simpleIoc.Get<IGetUserAsQrCodeCommand>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IEarnPointsInteractor>()
            ));
            
            // Five positional arguments ending with the validator keyed by this view model's own
            // type.
            simpleIoc.Register(() => new ScanBarcodeViewModel
            (
                simpleIoc.Get<ICheckInBarcodeCommand>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IScanBarcodeInteractor>(),
                simpleIoc.Get<IValidator<ScanBarcodeViewModel>>()
            ));
            
            // RedeemInAppAddToBasketViewModel depends only on its interactor, which in turn needs
            // only rewards navigation.
            simpleIoc.Register(() => new RedeemInAppAddToBasketViewModel
            (
                simpleIoc.Get<IRedeemInAppAddToBasketInteractor>()
            ));
            
            // Takes 27 positional arguments, so their order must match the constructor exactly.
            // Two IOrderingNavigationService interfaces are passed: the unqualified one resolved
            // through the using directives and the fully qualified one from
            // WelneRo.Framework.Ordering.Navigation. It also pulls in the OrderDetails,
            // EditProduct, OrderPromoCode, InvalidOrderTime and OrderReview interactors, so
            // resolving it builds much of the interactor graph.
            simpleIoc.Register(() => new OrderReviewViewModel
            (
                simpleIoc.Get<INavigationService>(),
                simpleIoc.Get<IOrderingNavigationService>(),
                simpleIoc.Get<WelneRo.Framework.Ordering.Navigation.IOrderingNavigationService>(),
                simpleIoc.Get<IMenuNavigationService>(),
                simpleIoc.Get<IGetCheckoutOrderCommand>(),
                simpleIoc.Get<IGetFavoriteProductsCommand>(),
                simpleIoc.Get<IGetFavoriteProductsObservableCommand>(),
                simpleIoc.Get<ISetOrderSpecialInstructionsCommand>(),
                simpleIoc.Get<ICreateNewOrderCommand>(),
                simpleIoc.Get<IRebuildCartCommand>(),
                simpleIoc.Get<IOrderRepository>(),
                simpleIoc.Get<ICheckoutOrderContainer>(),
                simpleIoc.Get<ISchedulerProvider>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IUserService>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<IFeatureTogglesService>(),
                simpleIoc.Get<IOrderDetailsInteractor>(),
                simpleIoc.Get<IEditProductInteractor>(),
                simpleIoc.Get<IOrderPromoCodeInteractor>(),
                simpleIoc.Get<ILoggerFactory>(),
                simpleIoc.Get<IToggleFeatureConfig>(),
                simpleIoc.Get<IInvalidOrderTimeInteractor>(),
                simpleIoc.Get<IEnvironmentConfig>(),
                simpleIoc.Get<IGetUpsellsCommand>(),
                simpleIoc.Get<IMenuService>(),
                simpleIoc.Get<IOrderReviewInteractor>()
            ));
            
            // Takes 29 positional arguments, again including both IOrderingNavigationService
            // interfaces. Resolving it resolves the tips, delivery instruction info, change order
            // configuration, payment method and invalid order time interactors, and through
            // PaymentMethodInteractor also IPaymentDetailsInteractor. It shares
            // ICheckoutOrderContainer with OrderReviewViewModel.
            simpleIoc.Register(() => new OrderCheckoutViewModel
            (
                simpleIoc.Get<INavigationService>(),
                simpleIoc.Get<IOrderingNavigationService>(),
                simpleIoc.Get<WelneRo.Framework.Ordering.Navigation.IOrderingNavigationService>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IGetCheckoutOrderCommand>(),
                simpleIoc.Get<ISubmitOrderCommand>(),
                simpleIoc.Get<ICreateNewOrderCommand>(),
                simpleIoc.Get<IRebuildCartCommand>(),
                simpleIoc.Get<IOrderRepository>(),
                simpleIoc.Get<IUserService>(),
                simpleIoc.Get<IUserShortProfileService>(),
                simpleIoc.Get<ISessionInfoContainer>(),
                simpleIoc.Get<ISchedulerProvider>(),
                simpleIoc.Get<IFeatureTogglesService>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<IOrderDetailsInteractor>(),
                simpleIoc.Get<ICheckoutOrderContainer>(),
                simpleIoc.Get<IOrderTipsInteractor>(),
                simpleIoc.Get<IDeliveryInstructionInfoInteractor>(),
                simpleIoc.Get<IChangeOrderConfigurationInteractor>(),
                simpleIoc.Get<IPaymentMethodInteractor>(),
                simpleIoc.Get<IToggleFeatureConfig>(),
                simpleIoc.Get<IInvalidOrderTimeInteractor>(),
                simpleIoc.Get<IEnvironmentConfig>(),
                simpleIoc.Get<IPurchaseAnalyticsEventFactory>(),
                simpleIoc.Get<IFreedomPayService>(),
                simpleIoc.Get<IPaymentService>(),
                simpleIoc.Get<IRecaptchaEnterpriseService>(),
                simpleIoc.Get<IApplicationContextService>()
            ));
            
            // Validation for this view model is handled through PromoCodeInteractor, which
            // received IValidator<PromoCodeViewModel>.
            simpleIoc.Register(() => new PromoCodeViewModel
            (
                simpleIoc.Get<IPromoCodeInteractor>()
            ));
            
            simpleIoc.Register(() => new SpecialInstructionsViewModel
            (
                simpleIoc.Get<ISpecialInstructionsInteractor>()
            ));
            
            // AddCreditCardViewModel receives its own validator directly rather than through an
            // interactor.
            simpleIoc.Register(() => new AddCreditCardViewModel
            (
                simpleIoc.Get<INavigationService>(),
                simpleIoc.Get<IUserService>(),
                simpleIoc.Get<IValidator<AddCreditCardViewModel>>()
            ));
            
            simpleIoc.Register(() => new AddGiftCardViewModel
            (
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<INavigationService>(),
                simpleIoc.Get<IUserService>(),
                simpleIoc.Get<IValidator<AddGiftCardViewModel>>(),
                simpleIoc.Get<IPaymentService>(),
                simpleIoc.Get<IOrderRepository>()
            ));
            
            // Unlike the other dependencies, SetPickupTimeCommand is requested by its concrete
            // class, so a registration keyed by that class, not by an interface, must exist.
            simpleIoc.Register(() => new PickupTimeViewModel
            (
                simpleIoc.Get<INavigationService>(),
                simpleIoc.Get<IOrderRepository>(),
                simpleIoc.Get<SetPickupTimeCommand>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<ISchedulerProvider>()
            ));
            
            // DatePickerViewModel needs only the general navigation service.
            simpleIoc.Register(() => new DatePickerViewModel
            (
                simpleIoc.Get<INavigationService>()
            ));
            
            // Receives only the fully qualified ordering navigation service, not the unqualified
            // one used by OrderReviewViewModel and OrderCheckoutViewModel.
            simpleIoc.Register(() => new OrderConfirmationViewModel
            (
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IOrderConfirmationInteractor>(),
                simpleIoc.Get<IOrderInfoInteractor>(),
                simpleIoc.Get<IUserService>(),
                simpleIoc.Get<IUserArrivalNotificationInteractor>(),
                simpleIoc.Get<IFeatureTogglesService>(),
                simpleIoc.Get<ILoggerFactory>(),
                simpleIoc.Get<WelneRo.Framework.Ordering.Navigation.IOrderingNavigationService>()
            ));
            
            // ChangeLocationConfirmationViewModel and ChangeLocationConfirmationInteractor both
            // take locations navigation; the view model additionally gets the location service and
            // a logger factory.
            simpleIoc.Register(() => new ChangeLocationConfirmationViewModel
            (
                simpleIoc.Get<ILocationsNavigationService>(),
                simpleIoc.Get<ILocationService>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<ILoggerFactory>(),
                simpleIoc.Get<IChangeLocationConfirmationInteractor>()
            ));
            
            // ContactInfoViewModel receives its own validator and the general navigation service.
            simpleIoc.Register(() => new ContactInfoViewModel
            (
                simpleIoc.Get<INavigationService>(),
                simpleIoc.Get<IValidator<ContactInfoViewModel>>()
            ));

            // LocationsViewModel takes the locations mediator and ISelectLocationInteractor.
            simpleIoc.Register(() => new LocationsViewModel
            (
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<ILocationsNavigationService>(),
                simpleIoc.Get<ILocationsMediator>(),
                simpleIoc.Get<ISelectLocationInteractor>()
            ));

            // FavoriteLocationConfirmationViewModel receives the favorite location service, which
            // LocationListViewModel and LocationDetailsViewModel also request.
            simpleIoc.Register(() => new FavoriteLocationConfirmationViewModel
            (
                simpleIoc.Get<IFavoriteLocationService>(),
                simpleIoc.Get<ILocationsNavigationService>(),
                simpleIoc.Get<IOperationFactory>()
            ));
            
            simpleIoc.Register(() => new FavoriteLocationRemoveErrorViewModel
            (
                simpleIoc.Get<ILocationsNavigationService>()
            ));

            // The only view model here built with no constructor arguments.
            simpleIoc.Register(() => new SelectLocationFlowViewModel());
            
            // Shares the locations mediator with LocationMapViewModel and LocationsViewModel, and
            // IEmptyStateFactory with SelectCarViewModel.
            simpleIoc.Register(() => new LocationListViewModel
            (
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<ILoggerFactory>(),
                simpleIoc.Get<ILocationService>(),
                simpleIoc.Get<IGeolocationService>(),
                simpleIoc.Get<ISchedulerProvider>(),
                simpleIoc.Get<ILocationsMediator>(),
                simpleIoc.Get<IFavoriteLocationService>(),
                simpleIoc.Get<IEmptyStateFactory>()
            ));
            
            // Takes the location service, mediator, geolocation service and logger factory, but no
            // navigation service or operation factory.
            simpleIoc.Register(() => new LocationMapViewModel
            (
                simpleIoc.Get<ILocationService>(),
                simpleIoc.Get<ILocationsMediator>(),
                simpleIoc.Get<IGeolocationService>(),
                simpleIoc.Get<ILoggerFactory>()
            ));
            
            // Combines the recent orders and reorder commands with IRecentsAndFavoritesInteractor,
            // which it shares with RecentsAndFavoritesViewModel and FavoriteProductsViewModel.
            simpleIoc.Register(() => new RecentOrdersViewModel
            (
                simpleIoc.Get<IGetRecentOrdersCommand>(),
                simpleIoc.Get<IReorderCommand>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<IUserService>(),
                simpleIoc.Get<IOrderRepository>(),
                simpleIoc.Get<IRecentsAndFavoritesInteractor>(),
                simpleIoc.Get<IOperationFactory>()
            ));
            
            // Takes ten arguments including ISelectLocationInteractor, which LocationsViewModel
            // also receives.
            simpleIoc.Register(() => new LocationDetailsViewModel
            (
                simpleIoc.Get<ILocationsNavigationService>(),
                simpleIoc.Get<ILocationService>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IGeolocationService>(),
                simpleIoc.Get<IPlatformInteractions>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<IFavoriteLocationService>(),
                simpleIoc.Get<ISchedulerProvider>(),
                simpleIoc.Get<ISelectLocationInteractor>(),
                simpleIoc.Get<ILoggerFactory>()
            ));
            
            // Receives the redeem reward mediator registered with singleton reuse in
            // SetupInteractors.
            simpleIoc.Register(() => new RedeemRewardViewModel
            (
                simpleIoc.Get<IRewardsNavigationService>(),
                simpleIoc.Get<IRedeemRewardMediator>()
            ));
            
            // Receives the validator keyed by ManualEnteringRewardViewModel, along with the
            // rewards service and the banked-currency redemption command.
            simpleIoc.Register(() => new ManualEnteringRewardViewModel
            (
                simpleIoc.Get<IGetRedemptionByBankedCurrencyCommand>(),
                simpleIoc.Get<IRewardsNavigationService>(),
                simpleIoc.Get<IRewardsService>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IValidator<ManualEnteringRewardViewModel>>()
            ));
            
            // Shares IRedeemRewardMediator with RedeemRewardViewModel and IDispatcher with
            // RedeemInStoreViewModel.
            simpleIoc.Register(() => new RewardQrCodeViewModel
            (
                simpleIoc.Get<IRedeemRewardMediator>(),
                simpleIoc.Get<IDispatcher>(),
                simpleIoc.Get<ILinkOutService>()
            ));
            
            // The only consumer of IRecentsAndFavoritesMediator in this file; it also takes the
            // order bar interactor.
            simpleIoc.Register(() => new RecentsAndFavoritesViewModel
            (
                simpleIoc.Get<IRecentsAndFavoritesMediator>(),
                simpleIoc.Get<IOrderingNavigationService>(),
                simpleIoc.Get<IUserService>(),
                simpleIoc.Get<INavigationService>(),
                simpleIoc.Get<IOrderBarInteractor>(),
                simpleIoc.Get<IRecentsAndFavoritesInteractor>(),
                simpleIoc.Get<IOrderingStateService>(),
                simpleIoc.Get<ISchedulerProvider>()
            ));
            
            // Takes the favorite products query and observable commands plus remove and
            // add-product commands, with IRecentsAndFavoritesInteractor as a shared collaborator.
            simpleIoc.Register(() => new FavoriteProductsViewModel
            (
                simpleIoc.Get<IGetFavoriteProductsCommand>(),
                simpleIoc.Get<IGetFavoriteProductsObservableCommand>(),
                simpleIoc.Get<IRemoveFavoriteProductCommand>(),
                simpleIoc.Get<IAddProductCommand>(),
                simpleIoc.Get<IOrderingStateService>(),
                simpleIoc.Get<IUserService>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<ISchedulerProvider>(),
                simpleIoc.Get<IRecentsAndFavoritesInteractor>(),
                simpleIoc.Get<IOperationFactory>()
            ));
            
            // Uses IOrderConfigurationContainer and the locations mediator, both of which other
            // location view models also receive.
            simpleIoc.Register(() => new PickupOptionsViewModel
            (
                simpleIoc.Get<ILocationsNavigationService>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<IOrderConfigurationContainer>(),
                simpleIoc.Get<ILocationsMediator>()
            ));
            
            // Shares IOrderBarInteractor with RecentsAndFavoritesViewModel; the category command
            // and submenu interactor are specific to it.
            simpleIoc.Register(() => new SubmenuViewModel
            (
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<ILoggerFactory>(),
                simpleIoc.Get<IOrderingStateService>(),
                simpleIoc.Get<ISchedulerProvider>(),
                simpleIoc.Get<IGetCategoryCommand>(),
                simpleIoc.Get<IOrderBarInteractor>(),
                simpleIoc.Get<ISubmenuInteractor>(),
                simpleIoc.Get<IFeatureTogglesService>()
            ));
            
            // Receives IValidator<ProfileInfoViewModel>, keyed by a different type than itself,
            // along with the reset password and compose delete-account email commands.
            simpleIoc.Register(() => new ProfileViewModel
            (
                simpleIoc.Get<IAccountNavigationService>(),
                simpleIoc.Get<INavigationService>(),
                simpleIoc.Get<IPaymentsNavigationService>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<ILoggerFactory>(),
                simpleIoc.Get<IUserService>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<ISchedulerProvider>(),
                simpleIoc.Get<IValidator<ProfileInfoViewModel>>(),
                simpleIoc.Get<IAuthenticationService>(),
                simpleIoc.Get<ILinkOutService>(),
                simpleIoc.Get<IResetPasswordCommand>(),
                simpleIoc.Get<IComposeDeleteAccountEmailCommand>()
            ));
            
            // MessagingPreferencesViewModel reads and updates notification preferences through two
            // commands and also gets IToggleFeatureConfig.
            simpleIoc.Register(() => new MessagingPreferencesViewModel
            (
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<ILoggerFactory>(),
                simpleIoc.Get<IGetNotificationPreferencesCommand>(),
                simpleIoc.Get<IUpdateNotificationPreferencesCommand>(),
                simpleIoc.Get<INavigationService>(),
                simpleIoc.Get<IToggleFeatureConfig>(),
                simpleIoc.Get<IUserInteractionService>()
            ));
            
            // Requests IPaymentDetailsInteractor, the same interface PaymentMethodInteractor
            // receives.
            simpleIoc.Register(() => new PaymentDetailsViewModel
            (
                simpleIoc.Get<IPaymentDetailsInteractor>(),
                simpleIoc.Get<IPaymentsNavigationService>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IFeatureTogglesService>()
            ));
            
            // Takes eleven arguments, including the car-related commands, IEmptyStateFactory and
            // the locations mediator.
            simpleIoc.Register(() => new SelectCarViewModel
            (
                simpleIoc.Get<ILocationsNavigationService>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<ILoggerFactory>(),
                simpleIoc.Get<ISchedulerProvider>(),
                simpleIoc.Get<IGetCarsStateChangedCommand>(),
                simpleIoc.Get<IGetCarsCommand>(),
                simpleIoc.Get<IRemoveCarCommand>(),
                simpleIoc.Get<IOrderConfigurationContainer>(),
                simpleIoc.Get<IEmptyStateFactory>(),
                simpleIoc.Get<ILocationsMediator>()
            ));
            
            // Receives IAddCarCommand and the validator keyed by AddNewCarViewModel.
            simpleIoc.Register(() => new AddNewCarViewModel
            (
                simpleIoc.Get<INavigationService>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<ILoggerFactory>(),
                simpleIoc.Get<IAddCarCommand>(),
                simpleIoc.Get<IValidator<AddNewCarViewModel>>()
            ));
            
            // Receives the singleton-reuse UnauthorizedInteractor registered in SetupInteractors.
            simpleIoc.Register(() => new UnauthorizedViewModel
            (
                simpleIoc.Get<IUnauthorizedInteractor>(),
                simpleIoc.Get<IAuthenticationService>()
            ));
            
            // Combines ICreateDeliveryAddressCommand with IOrderConfigurationContainer and the
            // user service.
            simpleIoc.Register(() => new DeliveryDetailsViewModel
            (
                simpleIoc.Get<ILocationsNavigationService>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<ICreateDeliveryAddressCommand>(),
                simpleIoc.Get<IOrderConfigurationContainer>(),
                simpleIoc.Get<IUserService>()
            ));
            
            simpleIoc.Register(() => new LostProductsViewModel
            (
                simpleIoc.Get<INavigationService>()
            ));
            
            // OrderTypeViewModel takes locations navigation and feature toggles only.
            simpleIoc.Register(() => new OrderTypeViewModel
            (
                simpleIoc.Get<ILocationsNavigationService>(),
                simpleIoc.Get<IFeatureTogglesService>()
            ));
            
            // Receives the singleton-reuse UpdateRequiredInteractor registered in
            // SetupInteractors.
            simpleIoc.Register(() => new UpdateRequiredViewModel
            (
                simpleIoc.Get<IUpdateRequiredInteractor>()
            ));
            
            // Shares ISearchByDeliveryAddressCommand with DeliveryFromLocationsSelectionViewModel;
            // it also takes the commands that list delivery addresses and fetch a single one.
            simpleIoc.Register(() => new DeliveryAddressSelectionViewModel
            (
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<ILocationsNavigationService>(),
                simpleIoc.Get<IUserService>(),
                simpleIoc.Get<IGetDeliveryAddressesCommand>(),
                simpleIoc.Get<IGetDeliveryAddressCommand>(),
                simpleIoc.Get<ILocationService>(),
                simpleIoc.Get<ISearchByDeliveryAddressCommand>(),
                simpleIoc.Get<IOrderConfigurationContainer>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<ISchedulerProvider>(),
                simpleIoc.Get<ILoggerFactory>()
            ));
            
            // Takes both LocationSettingsConfirmationInteractor and IOrderDetailsInteractor, so
            // resolving it also resolves the order details chain.
            simpleIoc.Register(() => new LocationSettingsConfirmationViewModel
            (
                simpleIoc.Get<ILocationSettingsConfirmationInteractor>(),
                simpleIoc.Get<IOrderingStateService>(),
                simpleIoc.Get<ISchedulerProvider>(),
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<ILocationService>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<IFeatureTogglesService>(),
                simpleIoc.Get<IOrderDetailsInteractor>()
            ));
            
            // Pairs the custom tips interactor with the CustomTipValidator stored under
            // IValidator<CustomTipsViewModel>.
            simpleIoc.Register(() => new CustomTipsViewModel
            (
                simpleIoc.Get<IOrderCustomTipsInteractor>(),
                simpleIoc.Get<IValidator<CustomTipsViewModel>>()
            ));
            
            // Takes the delivery address search command and IOrderConfigurationContainer with
            // locations navigation.
            simpleIoc.Register(() => new DeliveryFromLocationsSelectionViewModel
            (
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<ISearchByDeliveryAddressCommand>(),
                simpleIoc.Get<ILocationsNavigationService>(),
                simpleIoc.Get<IOrderConfigurationContainer>()
            ));
            
            simpleIoc.Register(() => new DeliveryInstructionsViewModel
            (
                simpleIoc.Get<IDeliveryInstructionsInteractor>()
            ));
            
            simpleIoc.Register(() => new NutritionInformationViewModel
            (
                simpleIoc.Get<INutritionInformationInteractor>()
            ));
            
            simpleIoc.Register(() => new RewardsHistoryViewModel
            (
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IRewardsHistoryInteractor>()
            ));

            // Receives the same ITableSideConfig the TableSideNumberValidator is built with, plus
            // that validator, the location service, the order configuration container and the
            // locations mediator.
            simpleIoc.Register(() => new TableSideNumberViewModel
            (
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<IUserInteractionService>(),
                simpleIoc.Get<ITableSideConfig>(),
                simpleIoc.Get<ILoggerFactory>(),
                simpleIoc.Get<IValidator<TableSideNumberViewModel>>(),
                simpleIoc.Get<ILocationsNavigationService>(),
                simpleIoc.Get<ILocationService>(),
                simpleIoc.Get<IOrderConfigurationContainer>(),
                simpleIoc.Get<ILocationsMediator>()
            ));
            
            simpleIoc.Register(() => new AddGiftCardViewModel
            (
                simpleIoc.Get<IOperationFactory>(),
                simpleIoc.Get<INavigationService>(),
                simpleIoc.Get<IUserService>(),
                simpleIoc.Get<IValidator<AddGiftCardViewModel>>(),
                simpleIoc.Get<IPaymentService>(),
                simpleIoc.Get<IOrderRepository>()
            ));

            // LowGiftCardBalanceViewModel needs only the general navigation service.
            simpleIoc.Register(() => new LowGiftCardBalanceViewModel
            (
                simpleIoc.Get<INavigationService>()
            ));
        }
    }
}
