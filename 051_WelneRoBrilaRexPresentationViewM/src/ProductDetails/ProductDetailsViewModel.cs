/*
 * Shows one product and lets the user pick its size, options and modifiers before adding it to the
 * order, updating a basket line or starting a pick-two combo. InitializeAsync gets an interactor
 * for the screen's mode and loads the product through it; InitializeProduct then builds the first
 * product state and the section view models. Every edit changes the state held in
 * _currentProductInfo and then calls SetCurrentProductInfo, which publishes a copy through a
 * behavior subject. The sections and the interactor all read that stream on the dispatcher. Full
 * customization runs on another screen and comes back through the mediator and HandleResult.
 * Ordering and going back are delegated to the interactor, using add or update requests built
 * here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Core.Services.ComboBundle.Commands;
using WelneRo.Framework.Core.Services.ComboBundle.CreateComboBundle;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Domain.Base;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Infrastructure.PlatformInteractrions;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Application.Services.Menu;
using WelneRo.BrilaRex.Application.Services.Menu.Mappers;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboFlow;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard;
using WelneRo.BrilaRex.Presentation.ViewModels.CreateAccount;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Customization;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Header;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.NutritionFacts;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Options;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Ordering;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Sizes;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails
{
    /// <summary>
    /// Product details screen: loads the product through the interactor its mode picks, keeps the
    /// current product state (size, customization, options) and pushes every change to the section
    /// view models; ordering, going back and combo steps are left to the interactor.
    /// </summary>
    public class ProductDetailsViewModel : LifecycleViewModelBase<WelneRo.Framework.Presentation.Views.Menu.ProductDetails.ProductDetailsParameters>, IViewModelWithLoadingStatus,
        ILifecycleViewModelWithResultHandler, ILifecycleViewModelWithResult<WelneRo.Framework.Presentation.Views.SelectProductFlow.SelectProductFlowResult>
    {
        /// <summary>
        /// Closes the screen, handing the result to the screen that opened it.
        /// </summary>
        public void SetResult(ResultCode resultCode, WelneRo.Framework.Presentation.Views.SelectProductFlow.SelectProductFlowResult result)
        {
            _navigationService.NavigateBack(this, resultCode, result);
        }

        private readonly INavigationService _navigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly IUserService _userService;
        private readonly ILogger _logger;
        private readonly IOrderingStateService _orderingStateService;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IFeatureTogglesService _featureTogglesService;
        private readonly IModifierMapper _modifierMapper;
        private readonly IProductFullCustomizer _productFullCustomizer;
        private readonly IProductQuickCustomizer _productQuickCustomizer;
        private readonly IProductCustomizationMediator _productCustomizationMediator;
        private readonly IProductDetailsInteractorFactory _productDetailsInteractorFactory;
        private readonly IOrderRepository _orderRepository;
        private readonly ICreateComboBundleCommand _createComboBundle;
        private readonly INutritionFactsInteractor _nutritionFactsInteractor;
        private readonly IProductCustomizationFormatter _productCustomizationFormatter;
        private readonly IPlatformInteractions _platformInteractions;

        /// <summary>
        /// The subject is seeded with null, which ProductChanged filters out. From InitializeAsync
        /// on it holds the latest snapshot, and each new subscriber receives that snapshot first.
        /// </summary>
        private readonly BehaviorSubject<CurrentProductInfo> _currentProductSubject = new BehaviorSubject<CurrentProductInfo>(null);

        /// <summary>
        /// The interactor is chosen by the screen mode in InitializeAsync and is null only before
        /// that, which the back and result handlers check.
        /// </summary>
        private IProductDetailsInteractor _interactor;
        private WelneRo.Framework.Presentation.Views.Menu.ProductDetails.ProductDetailsParameters _parameters;
        /// <summary>
        /// The loaded product stays null when loading fails, and that keeps OnActivate from
        /// re-subscribing sections that were never created.
        /// </summary>
        private Product _product;
        private CurrentProductInfo _currentProductInfo;
        /// <summary>
        /// The sorted modifier ids and the size id are captured after the initial customization is
        /// replayed, and IsProductChanged compares against them.
        /// </summary>
        private IList<string> _initialCustomization = new List<string>();
        private string _initialSizeId;
        /// <summary>
        /// This is set only in Default mode, by IsComboBundle in InitializeProduct.
        /// MakeChooseTwoAsync uses it as the bundle to create.
        /// </summary>
        private string _chooseTwoBundleId;
        /// <summary>
        /// The flag becomes true at the first deactivation and is never reset, so every later
        /// activation re-subscribes.
        /// </summary>
        private bool _wasDeactivated;

        private string _title = Strings.ProductDetails_DefaultTitle_Text;
        private string _imageIdentifier;
        private string _customizationActionTitle = Strings.ProductDetails_Customize_Button;
        private bool _canUseFullCustomization;
        private bool _canMakeChooseTwo;
        private ProductDetailsHeaderViewModel _productHeaderViewModel;
        private ProductDetailsSizesViewModel _productSizesViewModel;
        private ProductDetailsFullCustomizationViewModel _productFullCustomizationViewModel;
        private ProductDetailsOptionsViewModel _productOptionsViewModel;
        private ProductDetailsQuickCustomizationViewModel _productQuickCustomizationViewModel;
        private ProductDetailsNutritionFactsViewModel _nutritionFactsViewModel;
        private ProductDetailsOrderingViewModel _orderingViewModel;

        public ProductDetailsViewModel(
            INavigationService navigationService,
            IOperationFactory operationFactory,
            IUserService userService,
            ILoggerFactory loggerFactory,
            IOrderingStateService orderingStateService,
            ISchedulerProvider schedulerProvider,
            IFeatureTogglesService featureTogglesService,
            IModifierMapper modifierMapper,
            IProductFullCustomizer productFullCustomizer,
            IProductQuickCustomizer productQuickCustomizer,
            IProductCustomizationMediator productCustomizationMediator,
            IProductDetailsInteractorFactory productDetailsInteractorFactory,
            IOrderRepository orderRepository,
            ICreateComboBundleCommand createComboBundle,
            INutritionFactsInteractor nutritionFactsInteractor,
            IProductCustomizationFormatter productCustomizationFormatter,
            IPlatformInteractions platformInteractions)
        {
            _navigationService = navigationService;
            _operationFactory = operationFactory;
            _userService = userService;
            _logger = loggerFactory.CreateLogger<ProductDetailsViewModel>();
            _orderingStateService = orderingStateService;
            _schedulerProvider = schedulerProvider;
            _featureTogglesService = featureTogglesService;
            _modifierMapper = modifierMapper;
            _productFullCustomizer = productFullCustomizer;
            _productQuickCustomizer = productQuickCustomizer;
            _productCustomizationMediator = productCustomizationMediator;
            _productDetailsInteractorFactory = productDetailsInteractorFactory;
            _orderRepository = orderRepository;
            _createComboBundle = createComboBundle;
            _nutritionFactsInteractor = nutritionFactsInteractor;
            _productCustomizationFormatter = productCustomizationFormatter;
            _platformInteractions = platformInteractions;
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public Command NavigateBackCommand => CommandProvider.GetForAsync(NavigateBackAsync);

        public Command CustomizeCommand => CommandProvider.GetForAsync(CustomizeAsync);

        public Command MakeChooseTwoCommand => CommandProvider.GetForAsync(MakeChooseTwoAsync);

        public string Title
        {
            get => _title;
            private set => Set(ref _title, value);
        }

        public string ImageIdentifier
        {
            get => _imageIdentifier;
            private set => Set(ref _imageIdentifier, value);
        }

        public string CustomizationActionTitle
        {
            get => _customizationActionTitle;
            private set => Set(ref _customizationActionTitle, value);
        }

        public bool CanUseFullCustomization
        {
            get => _canUseFullCustomization;
            private set => Set(ref _canUseFullCustomization, value);
        }

        public bool CanMakeChooseTwo
        {
            get => _canMakeChooseTwo;
            private set => Set(ref _canMakeChooseTwo, value);
        }

        public ProductDetailsHeaderViewModel ProductHeaderViewModel
        {
            get => _productHeaderViewModel;
            private set => Set(ref _productHeaderViewModel, value);
        }

        public ProductDetailsSizesViewModel ProductSizesViewModel
        {
            get => _productSizesViewModel;
            private set => Set(ref _productSizesViewModel, value);
        }

        public ProductDetailsFullCustomizationViewModel ProductFullCustomizationViewModel
        {
            get => _productFullCustomizationViewModel;
            private set => Set(ref _productFullCustomizationViewModel, value);
        }

        public ProductDetailsOptionsViewModel ProductOptionsViewModel
        {
            get => _productOptionsViewModel;
            private set => Set(ref _productOptionsViewModel, value);
        }

        public ProductDetailsQuickCustomizationViewModel ProductQuickCustomizationViewModel
        {
            get => _productQuickCustomizationViewModel;
            private set => Set(ref _productQuickCustomizationViewModel, value);
        }

        public ProductDetailsNutritionFactsViewModel NutritionFactsViewModel
        {
            get => _nutritionFactsViewModel;
            private set => Set(ref _nutritionFactsViewModel, value);
        }

        public ProductDetailsOrderingViewModel OrderingViewModel
        {
            get => _orderingViewModel;
            private set => Set(ref _orderingViewModel, value);
        }

        /// <summary>
        /// The latest product state; null until the product has loaded.
        /// </summary>
        public CurrentProductInfo CurrentProductInfo => _currentProductInfo;

        /// <summary>
        /// Both update modes make OrderAsync send an update request, and every other mode adds a
        /// new line.
        /// </summary>
        private bool IsUpdate => _parameters.Mode == ProductDetailsMode.Update || _parameters.Mode == ProductDetailsMode.UpdateDefaultComboBundle;

        public override async Task InitializeAsync(WelneRo.Framework.Presentation.Views.Menu.ProductDetails.ProductDetailsParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            _parameters = parameters;
            // An empty title parameter keeps the default title; the product's name replaces either
            // one once the product loads.
            Title = string.IsNullOrEmpty(parameters.Title) ? Title : parameters.Title;
            ImageIdentifier = parameters.ImageUrl;

            _interactor = _productDetailsInteractorFactory.GetInteractor(parameters.Mode);
            // The interactor gets the same snapshot stream and lifecycle disposable as the
            // sections, and receives them again on each reactivation.
            _interactor.Init(this, ProductChanged, LifecycleDisposable);
            // The combo interactor loads the product with the bundle id of the page's snapshot.
            _currentProductSubject.OnNext(new CurrentProductInfo { ComboBundleId = parameters.ComboBundleId });

            var orderingState = await _orderingStateService.GetValueAsync();
            // Without an ordering state the location id passed is 0.
            var product = await _interactor.GetProductAsync(orderingState?.LocationId ?? 0, parameters.ProductId, LifecycleCancellationToken);

            // When loading fails, the screen keeps the title and image from the parameters, no
            // section view model is created and _currentProductInfo stays null. Ordering,
            // customizing and the choose-two action therefore return early.
            if (product == null)
            {
                _logger.LogWarning("Product {ProductId} could not be loaded", parameters.ProductId);
                return;
            }

            // Guest status feeds ForceUserToLoginToOrder, which is true only for guests viewing a
            // product restricted to guests.
            var isGuest = await _userService.IsGuestAsync();
            InitializeProduct(product, isGuest);
        }

        /// <summary>
        /// Subscribers get the current state right away (once loaded) and every later change, on
        /// the dispatcher.
        /// </summary>
        private IObservable<CurrentProductInfo> ProductChanged =>
            _currentProductSubject.Where(info => info != null).ObserveOn(_schedulerProvider.Dispatcher);

        private void InitializeProduct(Product product, bool isGuest)
        {
            _product = product;
            // The name and images replace the parameter values only when present, and the hero
            // image is preferred over the plain image.
            Title = product.Name ?? Title;
            ImageIdentifier = product.Images?.HeroUrl ?? product.Images?.ImageUrl ?? ImageIdentifier;

            // The requested size wins, then the default size, then the first size. Example: with
            // sizes S (default), M and L, a SizeId of L gives L and an unknown SizeId gives S.
            // With no sizes at all, size is null and cost, calories and nutrition facts fall back
            // to the product's own values.
            var size = product.Sizes.FirstOrDefault(s => s.Id == _parameters.SizeId)
                       ?? product.Sizes.FirstOrDefault(s => s.DefaultProperty)
                       ?? product.Sizes.FirstOrDefault();

            // Dietary tags whose text matches no AllergenTag display name are dropped from
            // AllergenTags.
            var info = new CurrentProductInfo
            {
                Id = product.Id,
                Name = product.Name,
                Description = product.Description,
                Cost = size?.Cost ?? product.Cost,
                Calories = size?.Calories ?? product.Calories,
                Size = size,
                ProductModifiers = _modifierMapper.CreateProductCustomizationInfo(product, size),
                NutritionalFacts = size?.NutritionalFacts ?? product.NutritionalFacts,
                AllergenTags = product.DietaryTags
                    .Select(tag => Enumeration.TryGetFromDisplayName<AllergenTag>(tag, out var allergenTag) ? allergenTag : null)
                    .Where(tag => tag != null)
                    .ToList(),
                NutritionFactsUrl = product.GetNutritionFactsUrl(),
                ComboBundleId = _parameters.ComboBundleId,
                ForceUserToLoginToOrder = isGuest && product.IsRestrictedToGuest(),
                IsSuggestedSell = _parameters.IsSuggestedSell
            };

            // Opening an item already in the basket brings back its customization.
            foreach (var modifierId in _parameters.Modifiers ?? Array.Empty<string>())
            {
                // Each id goes through the customizer for the info's mode, so the same replay
                // works for quick and for full customization.
                GetCustomizer(info.ProductModifiers).ApplyCustomization(info.ProductModifiers, modifierId);
            }

            // The baseline is captured after the replay, so reopening a basket item and leaving it
            // as it is counts as unchanged.
            _initialCustomization = GetCustomizationIds(info);
            _initialSizeId = size?.Id;

            // The && chain stops early outside Default mode and then leaves _chooseTwoBundleId
            // unassigned. In Default mode the id is set even when the bundle type is not
            // ChooseTwo, but CanMakeChooseTwo then stays false.
            CanMakeChooseTwo = _parameters.Mode == ProductDetailsMode.Default &&
                               product.IsComboBundle(out _chooseTwoBundleId, out var bundleType) &&
                               bundleType == ComboBundleType.ChooseTwo;

            // The first callback does nothing. The other two open sign-in and account creation
            // from this screen.
            ProductHeaderViewModel = new ProductDetailsHeaderViewModel(product.Name, _parameters.Mode, () => Task.CompletedTask,
                () => _navigationService.NavigateToSignIn(this),
                () => _navigationService.NavigateToCreateAccount(this, new CreateAccountParameters()),
                _platformInteractions);
            // A product without sizes gets no sizes section.
            ProductSizesViewModel = product.Sizes.Any()
                ? new ProductDetailsSizesViewModel(product.Sizes, size, ChangeSize)
                : null;
            // These sections always exist once a product loads, and their callbacks lead back into
            // this view model's edit and order methods.
            ProductFullCustomizationViewModel = new ProductDetailsFullCustomizationViewModel();
            ProductOptionsViewModel = new ProductDetailsOptionsViewModel(CustomizeOption);
            ProductQuickCustomizationViewModel = new ProductDetailsQuickCustomizationViewModel(CustomizeModifier);
            NutritionFactsViewModel = new ProductDetailsNutritionFactsViewModel(_nutritionFactsInteractor);
            OrderingViewModel = new ProductDetailsOrderingViewModel(_parameters.Mode, OrderAsync);

            // The sections subscribe while the subject still holds the bare seed from
            // InitializeAsync. They receive that snapshot first, and then the full one that
            // SetCurrentProductInfo pushes right after.
            InitComponents();

            SetCurrentProductInfo(info);
        }

        private void InitComponents()
        {
            // Options get the modifiers in both modes, while the quick and full sections each get
            // null unless the mode is theirs. Example: for a Full-mode product the full section
            // receives the modifiers and the quick section receives null.
            var customizationChanged = ProductChanged.Select(p => p.ProductModifiers);
            var quickCustomizationChanged = customizationChanged.Select(c => c?.CustomizationMode == CustomizationMode.Quick ? c : null);
            var fullCustomizationChanged = customizationChanged.Select(c => c?.CustomizationMode == CustomizationMode.Full ? c : null);

            ProductHeaderViewModel.Init(ProductChanged, LifecycleDisposable);
            ProductFullCustomizationViewModel.Init(fullCustomizationChanged, LifecycleDisposable);
            ProductOptionsViewModel.Init(customizationChanged, LifecycleDisposable);
            ProductQuickCustomizationViewModel.Init(quickCustomizationChanged, LifecycleDisposable);
            NutritionFactsViewModel.Init(ProductChanged, LifecycleDisposable);
            OrderingViewModel.Init(ProductChanged, LifecycleDisposable);
        }

        /// <summary>
        /// The lifecycle disposables end with each activation, so a screen that comes back (from full
        /// customization, sign-in, …) follows the product again; the replayed state refreshes it.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();

            if (_wasDeactivated)
            {
                // This runs only on reactivation, because InitializeAsync and InitializeProduct do
                // the first setup. The sections are re-subscribed only when a product loaded,
                // since otherwise they do not exist.
                _interactor?.Init(this, ProductChanged, LifecycleDisposable);
                if (_product != null)
                {
                    InitComponents();
                }
            }
        }

        protected override void OnDeactivate()
        {
            base.OnDeactivate();
            _wasDeactivated = true;
        }

        /// <summary>
        /// A null customization info counts as quick, like any mode other than Full.
        /// </summary>
        private IProductCustomizer GetCustomizer(CurrentProductCustomizationInfo customizationInfo) =>
            customizationInfo?.CustomizationMode == CustomizationMode.Full
                ? (IProductCustomizer)_productFullCustomizer
                : _productQuickCustomizer;

        private IProductOptionCustomizer GetOptionCustomizer(CurrentProductCustomizationInfo customizationInfo) =>
            customizationInfo?.CustomizationMode == CustomizationMode.Full
                ? (IProductOptionCustomizer)_productFullCustomizer
                : _productQuickCustomizer;

        private void SetCurrentProductInfo(CurrentProductInfo currentProductInfo)
        {
            // A fresh copy each time, so subscribers see a new snapshot after in-place edits.
            _currentProductInfo = currentProductInfo.CreateCopy();

            // The flags are read from the copy just stored, so they always agree with the snapshot
            // that is published.
            var modifiers = _currentProductInfo.ProductModifiers;
            // Full customization needs Full mode and at least one modifier.
            CanUseFullCustomization = modifiers?.CustomizationMode == CustomizationMode.Full && modifiers.HasModifiers;
            // The button reads Edit once the formatter reports any customization on the modifiers,
            // and Customize otherwise.
            CustomizationActionTitle = modifiers != null && _productCustomizationFormatter.GetProductCustomizations(modifiers).Any()
                ? Strings.ProductDetails_EditCustomization_Button
                : Strings.ProductDetails_Customize_Button;

            // The property notification comes before the stream push, so bindings and stream
            // subscribers both see the new copy.
            RaisePropertyChanged(nameof(CurrentProductInfo));
            _currentProductSubject.OnNext(_currentProductInfo);
        }

        private void ChangeSize(ProductSizeItemViewModel sizeItem)
        {
            // A size change is ignored before the product loads, or when the item carries no size
            // info.
            if (_currentProductInfo == null || sizeItem?.SizeInfo == null)
            {
                return;
            }

            var size = sizeItem.SizeInfo;
            var newModifiers = _modifierMapper.CreateProductCustomizationInfo(_product, size);
            // The customizer for the new set's mode receives the new set together with the current
            // one, before the current one is replaced below.
            GetCustomizer(newModifiers).MatchCurrentProductCustomizationInfo(newModifiers, _currentProductInfo.ProductModifiers);

            _currentProductInfo.Size = size;
            // A size without its own cost or calories falls back to the product's values, but
            // nutrition facts come from the size alone.
            _currentProductInfo.Cost = size.Cost ?? _product.Cost;
            _currentProductInfo.Calories = size.Calories ?? _product.Calories;
            _currentProductInfo.NutritionalFacts = size.NutritionalFacts;
            _currentProductInfo.ProductModifiers = newModifiers;

            // The state was changed in place, and publishing copies it, so subscribers get a new
            // object.
            SetCurrentProductInfo(_currentProductInfo);
        }

        /// <summary>
        /// An option item asks to be selected (Add) or cleared (Remove).
        /// </summary>
        private void CustomizeOption(ItemCustomizationParameters parameters)
        {
            var modifiers = _currentProductInfo?.ProductModifiers;

            if (parameters?.Id == null || modifiers == null)
            {
                return;
            }

            // The option customizer, full or quick, is chosen by the state's mode.
            var customizer = GetOptionCustomizer(modifiers);

            // Add is checked first, so a request flagged with both Add and Remove adds. With
            // neither flag nothing changes, but the state is still republished.
            if (parameters.Action.HasFlag(CustomizationActionKind.Add))
            {
                customizer.AddOption(modifiers, parameters.Id);
            }
            else if (parameters.Action.HasFlag(CustomizationActionKind.Remove))
            {
                customizer.RemoveOption(modifiers, parameters.Id);
            }

            SetCurrentProductInfo(_currentProductInfo);
        }

        /// <summary>
        /// A quick customization item asks to swap (with the selected item's id in AdditionalInfo),
        /// add or remove its modifier.
        /// </summary>
        private void CustomizeModifier(ItemCustomizationParameters parameters)
        {
            var modifiers = _currentProductInfo?.ProductModifiers;

            if (parameters?.Id == null || modifiers == null)
            {
                return;
            }

            if (parameters.Action.HasFlag(CustomizationActionKind.Swap) && !string.IsNullOrEmpty(parameters.AdditionalInfo))
            {
                // A swap needs the selected item's id; a Swap request without AdditionalInfo falls
                // through to the Add and Remove checks.
                _productQuickCustomizer.SwapModifier(modifiers, parameters.AdditionalInfo, parameters.Id);
            }
            else if (parameters.Action.HasFlag(CustomizationActionKind.Add))
            {
                // Quick modifiers always go through the quick customizer, whatever the mode.
                _productQuickCustomizer.AddModifier(modifiers, parameters.Id);
            }
            else if (parameters.Action.HasFlag(CustomizationActionKind.Remove))
            {
                _productQuickCustomizer.RemoveModifier(modifiers, parameters.Id);
            }

            SetCurrentProductInfo(_currentProductInfo);
        }

        /// <summary>
        /// Full customization happens on its own screen: the state goes through the mediator and
        /// comes back in <see cref="HandleResult"/>.
        /// </summary>
        private async Task CustomizeAsync()
        {
            // The method returns without a loaded product, or when CanUseFullCustomization is
            // false.
            if (_currentProductInfo == null || !CanUseFullCustomization)
            {
                return;
            }

            var requestId = await _productCustomizationMediator.SetNewProductInfoAsync(new ProductCustomizationContainer
            {
                Product = _product,
                CurrentProductInfo = _currentProductInfo
            });

            // Only the request id travels in the navigation parameters, and HandleResult later
            // reads the edited state back by that same id.
            _navigationService.NavigateToProductCustomization(this, new ProductCustomizationParameters { RequestId = requestId });
        }

        /// <summary>
        /// Customization results are handled here in full, and an Ok combo result closes the
        /// screen. Every other result, including a combo result that is not Ok, goes to the
        /// interactor.
        /// </summary>
        public async void HandleResult(ResultCode resultCode, Result result)
        {
            if (result is ProductCustomizationResult customizationResult)
            {
                if (resultCode == ResultCode.Ok)
                {
                    // A customization that ends other than Ok leaves the state as it was. An Ok
                    // one replaces the state only when the mediator still has a state for the
                    // request id.
                    var container = await _productCustomizationMediator.GetCurrentProductInfoAsync(customizationResult.RequestId);

                    if (container?.CurrentProductInfo != null)
                    {
                        SetCurrentProductInfo(container.CurrentProductInfo);
                    }
                }

                return;
            }

            // A combo flow that ends Ok has put the combo in the basket: this screen closes with its message.
            if (result is ComboFlowResult comboFlowResult && resultCode == ResultCode.Ok)
            {
                SetResult(resultCode, new WelneRo.Framework.Presentation.Views.SelectProductFlow.SelectProductFlowResult { UserNotificationMessage = comboFlowResult.UserNotificationMessage });
                return;
            }

            if (_interactor != null)
            {
                // This is skipped only when InitializeAsync has not yet set the interactor.
                await _interactor.HandleAsync(resultCode, result, this);
            }
        }

        private async Task OrderAsync()
        {
            if (_currentProductInfo == null)
            {
                return;
            }

            // The order may be null, and the request then carries a null order id.
            var order = await _orderRepository.GetOrderAsync();

            if (IsUpdate)
            {
                await _interactor.ApplyProductAsync(CreateUpdateRequest(order?.Id), LifecycleCancellationToken);
            }
            else
            {
                await _interactor.ApplyProductAsync(CreateAddRequest(order?.Id), LifecycleCancellationToken);
            }
        }

        /// <summary>
        /// Creates a pick-two bundle with this product in it and continues in the combo wizard.
        /// </summary>
        private async Task MakeChooseTwoAsync()
        {
            if (!CanMakeChooseTwo || _currentProductInfo == null)
            {
                return;
            }

            // The bundle request holds a single add request for this product as it is currently
            // configured.
            var order = await _orderRepository.GetOrderAsync();
            var request = new CreateComboBundleRequest(_chooseTwoBundleId, new[] { CreateAddRequest(order?.Id) });

            // The wizard opens only after the bundle has been created successfully.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(token => _createComboBundle.InvokeAsync(request, token))
                .OnSuccess(_ => _navigationService.StartComboWizardFlow(this, new ComboWizardParameters(
                    _chooseTwoBundleId,
                    isSuggestedSell: _currentProductInfo.IsSuggestedSell,
                    mode: ComboWizardMode.Default,
                    suppressOpenCartAnimation: false)))
                .ExecuteAsync(LifecycleCancellationToken);
        }

        /// <summary>
        /// Each customized modifier becomes one order modifier with quantity 1. A missing cost
        /// becomes the default of its type, and a state without modifiers gives an empty sequence.
        /// </summary>
        private IEnumerable<OrderProductModifier> CreateCustomizations() =>
            _currentProductInfo.ProductModifiers?.GetCustomizedModifiers()
                .Where(m => m != null)
                .Select(m => new OrderProductModifier(m.Id, m.Name, m.Cost ?? default) { Quantity = 1 })
            ?? Enumerable.Empty<OrderProductModifier>();

        private AddProductRequest CreateAddRequest(string orderId)
        {
            // The quantity is always 1, cost and calories are the state's totals, and the size
            // name is sent alongside the size id.
            return new AddProductRequest(
                orderId,
                _currentProductInfo.Id,
                1,
                _parameters.SpecialInstructions,
                _currentProductInfo.Size?.Id,
                _currentProductInfo.Name,
                CreateCustomizations(),
                null,
                _currentProductInfo.TotalCost,
                _currentProductInfo.TotalCalories,
                _currentProductInfo.IsSuggestedSell)
            {
                SizeName = _currentProductInfo.Size?.Name
            };
        }

        private UpdateProductRequest CreateUpdateRequest(string orderId)
        {
            // The request targets the basket line given by OrderProductId, again with quantity 1.
            return new UpdateProductRequest(
                orderId,
                _currentProductInfo.Id,
                _parameters.OrderProductId,
                1,
                _parameters.SpecialInstructions,
                _currentProductInfo.Size?.Id,
                _currentProductInfo.Name,
                CreateCustomizations(),
                null,
                _currentProductInfo.IsSuggestedSell);
        }

        /// <summary>
        /// Ids are sorted so that the same choices made in another order compare equal. Example:
        /// choosing b and then a gives [a, b], which matches an initial [a, b].
        /// </summary>
        private static IList<string> GetCustomizationIds(CurrentProductInfo info) =>
            info.ProductModifiers?.GetCustomizedModifiers()
                .Where(m => m != null)
                .Select(m => m.Id)
                .OrderBy(id => id)
                .ToList()
            ?? new List<string>();

        /// <summary>
        /// The result is false before the product loads. Example: changing the initial size S to M,
        /// or adding one modifier, makes it true; making a change and then undoing it makes it
        /// false again.
        /// </summary>
        private bool IsProductChanged() =>
            _currentProductInfo != null &&
            (_currentProductInfo.Size?.Id != _initialSizeId ||
             !GetCustomizationIds(_currentProductInfo).SequenceEqual(_initialCustomization));

        private async Task NavigateBackAsync()
        {
            if (_interactor == null)
            {
                return;
            }

            // The interactor decides what going back means, given whether the size or
            // customization differs from the initial state.
            await _interactor.NavigateBackAsync(IsProductChanged());
        }
    }
}
