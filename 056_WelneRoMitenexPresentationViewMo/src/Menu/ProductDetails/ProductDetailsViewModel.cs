/*
 * Runs a product customization screen. It loads either a plain product or an existing combo
 * bundle, builds a sectioned list the view binds to, keeps a running price and calorie total, and
 * turns the user's choices into add, update or delete-then-add order requests. InitializeAsync
 * picks the load path, and each load runs through the operation factory with a loading
 * notification. Success callbacks then fill ProductDetailsCollection: header first, then modifier
 * groups, combo group, reset, nutrition and instructions rows. Size, modifier and combo state
 * lives in shared fields, and a non-empty combo id is what makes the combo count as active.
 * OnActivated must run before any request is sent, because it supplies the order id those requests
 * carry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Core.Services.ComboBundle.CreateComboBundle;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Menu.NutritionInformation;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Domain.Base;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.Framework.Presentation.Views.NutritionInformation;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.Ordering.OrderReview;
using WelneRo.Framework.Presentation.Views.SelectProductFlow;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Application.Services.Menu;
using WelneRo.Mitenex.Application.Services.Menu.Models;
using WelneRo.Mitenex.Common.Resources;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup.ViewAllComboProducts;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.NutritionInformation;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.SizeGroup;
using WelneRo.Mitenex.Presentation.ViewModels.NameMeal;
using Microsoft.Extensions.Logging;
using Modifier = WelneRo.Framework.Core.Services.Menu.Modifier;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails
{
    /// <summary>
    /// Besides showing the product, the screen receives two kinds of results: meal-name and combo
    /// results through HandleResult, and its own flow result, which it hands back through
    /// SetResult.
    /// </summary>
    public class ProductDetailsViewModel : LifecycleViewModelBase<ProductDetailsParameters>, IProductDetailsViewModel, IComboBundleViewModel, ILifecycleViewModelWithResultHandler, ILifecycleViewModelWithResult<SelectProductFlowResult>
    {
        /// <summary>
        /// Section index passed to ScrollToSectionInteraction after a reset, so the list returns to
        /// its first section.
        /// </summary>
        private const int TopSection = 0;

        private readonly IMitenexMenuNavigationService _mitenexMenuNavigationService;
        private readonly IOrderingNavigationService _orderingNavigationService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IProductService _productService;
        private readonly IOrderingStateService _orderingStateService;
        private readonly IOperationFactory _operationFactory;
        private readonly ILogger _logger;
        private readonly IAddProductCommand _addProductCommand;
        private readonly IUpdateProductCommand _updateProductCommand;
        private readonly IDeleteProductCommand _deleteProductCommand;
        private readonly ISchedulerProvider _schedulerProvider;
        /// <summary>
        /// Owns the extra combo's item state. It reports selection changes back through
        /// HandleSelectComboBundleItem, which is registered in InitializeAsync.
        /// </summary>
        private readonly IExtraComboBundleInteractor _extraComboBundleInteractor;
        /// <summary>
        /// Read only on the combo load path, to find the product whose header is shown.
        /// </summary>
        private readonly IComboBundleContainer _comboBundleContainer;
        /// <summary>
        /// The sectioned list the view binds to. It holds the size header, modifier groups with
        /// their items, combo groups, and the reset, nutrition and special-instructions rows.
        /// </summary>
        public ProductDetailsObservableCollection ProductDetailsCollection { get; } = new ProductDetailsObservableCollection();
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Raised with a section index: the first invalid section reported by Validate, or
        /// TopSection after a reset.
        /// </summary>
        public Interaction<int> ScrollToSectionInteraction { get; } = new Interaction<int>();
        /// <summary>
        /// Raised before modifier groups or combo items are rebuilt, paired with
        /// RestoreScrollPositionInteraction afterwards, so the view can keep its offset while rows
        /// are replaced.
        /// </summary>
        public Interaction SaveScrollPositionInteraction { get; } = new Interaction();
        public Interaction RestoreScrollPositionInteraction { get; } = new Interaction();

        /// <summary>
        /// Taken from the ordering state stream once the screen is active, and stays null until
        /// that stream emits. Every add, update and delete request carries it.
        /// </summary>
        private string _orderId;
        /// <summary>
        /// Product id to return to when the combo is discarded. It starts as the id passed in and
        /// is replaced by the combo's main product id when the bundle extensions carry one.
        /// </summary>
        private string _referenceProductId;
        /// <summary>
        /// Product id sent in main product requests. It moves to the combo's product in
        /// SetupExtraComboBundle and back to _referenceProductId in HandleResetComboBundleAsync.
        /// </summary>
        private string _productId;
        /// <summary>
        /// Last known modifier selection. It is reapplied after a size change, used to preselect
        /// child groups, and restored after the combo is discarded.
        /// </summary>
        private List<string> _selectedModifiersId;
        /// <summary>
        /// Chosen size id. It is filled from the parameters, the combo item or the product's
        /// default size, and reused when the product is reloaded after discarding a combo.
        /// </summary>
        private string _selectedSizeId;
        /// <summary>
        /// Order line being edited, used by update and delete requests. On the combo path it holds
        /// the cart bundle id.
        /// </summary>
        private long _orderProductId;

        /// <summary>
        /// Non-empty exactly while an extra combo is active. It is set in SetupExtraComboBundle and
        /// cleared after a successful reset.
        /// </summary>
        private string _extraComboBundleId;

        private ProductDetailsMode _mode;
        private string _customName;
        private Product _product;
        private bool _isExtraComboBundleInitially;
        /// <summary>
        /// In Default mode, decides whether Add to cart first opens the meal-name dialog.
        /// </summary>
        private bool _isRenamingAllowed;
        private bool _isUpsell;
        private bool _isSuggestedSell;
        private ProductDetailsBarViewModel _productDetailsBar;

        public ProductDetailsViewModel(
            IMitenexMenuNavigationService mitenexMenuNavigationService,
            IOrderingNavigationService orderingNavigationService,
            IUserInteractionService userInteractionService,
            IProductService productService,
            IOrderingStateService orderingStateService,
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            IAddProductCommand addProductCommand,
            IUpdateProductCommand updateProductCommand,
            IDeleteProductCommand deleteProductCommand,
            ISchedulerProvider schedulerProvider,
            IExtraComboBundleInteractor extraComboBundleInteractor,
            IComboBundleContainer comboBundleContainer)
        {
            _mitenexMenuNavigationService = mitenexMenuNavigationService;
            _orderingNavigationService = orderingNavigationService;
            _userInteractionService = userInteractionService;
            _productService = productService;
            _orderingStateService = orderingStateService;
            _operationFactory = operationFactory;
            _logger = loggerFactory.CreateLogger<ProductDetailsViewModel>();
            _addProductCommand = addProductCommand;
            _updateProductCommand = updateProductCommand;
            _deleteProductCommand = deleteProductCommand;
            _schedulerProvider = schedulerProvider;
            _extraComboBundleInteractor = extraComboBundleInteractor;
            _comboBundleContainer = comboBundleContainer;
            // The bar's apply action is AddToCartCommand. Its second action goes straight to order
            // review.
            ProductDetailsBar = new ProductDetailsBarViewModel(AddToCartCommand, NavigateToOrderReview);
        }

        /// <summary>
        /// Its text is sent as special instructions in every main and bundle request, and a reset
        /// clears it.
        /// </summary>
        public TextInputViewModel SpecialInstructionsViewModel { get; } = TextInputViewModelFactory.CreateForSpecialInstructions(nameof(SpecialInstructionsViewModel), Strings.ProductDetails_SpecialInstructions);

        private ProductDetailsMode Mode
        {
            get => _mode;
            set
            {
                if (_mode == value)
                    return;
                _mode = value;
                RaisePropertyChanged();
            }
        }

        private string CustomName
        {
            get => _customName;
            set
            {
                // Names are compared ordinally, so a change in letter case alone still counts as a
                // new value and raises a notification.
                if (string.Equals(_customName, value, StringComparison.Ordinal))
                    return;
                _customName = value;
                RaisePropertyChanged();
            }
        }

        private Product Product
        {
            get => _product;
            set
            {
                if (Equals(_product, value)) return;
                _product = value;
                // Also raised for NavigateToNutritionInformationCommand, so bindings re-read that
                // command whenever the product changes.
                RaisePropertyChanged(nameof(NavigateToNutritionInformationCommand));
                RaisePropertyChanged();
            }
        }

        private bool IsExtraComboBundleInitially
        {
            get => _isExtraComboBundleInitially;
            set
            {
                if (_isExtraComboBundleInitially == value)
                    return;
                _isExtraComboBundleInitially = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Derived from _extraComboBundleId rather than stored, so it raises no change notification
        /// of its own.
        /// </summary>
        private bool IsExtraComboBundleActive => !string.IsNullOrEmpty(_extraComboBundleId);

        private bool IsRenamingAllowed
        {
            get => _isRenamingAllowed;
            set
            {
                if (_isRenamingAllowed == value)
                    return;
                _isRenamingAllowed = value;
                RaisePropertyChanged();
            }
        }

        private bool IsUpsell
        {
            get => _isUpsell;
            set
            {
                if (_isUpsell == value)
                    return;
                _isUpsell = value;
                RaisePropertyChanged();
            }
        }

        private bool IsSuggestedSell
        {
            get => _isSuggestedSell;
            set
            {
                if (_isSuggestedSell == value)
                    return;
                _isSuggestedSell = value;
                RaisePropertyChanged();
            }
        }

        public ProductDetailsBarViewModel ProductDetailsBar
        {
            get => _productDetailsBar;
            private set
            {
                if (Equals(_productDetailsBar, value)) return;
                _productDetailsBar = value;
                RaisePropertyChanged();
            }
        }
        public Command NavigateBackCommand => CommandProvider.GetForAsync(NavigateBackAsync);

        public Command<ProductSizeItemViewModel> SelectProductSizeCommand => CommandProvider.GetForAsync<ProductSizeItemViewModel>(SelectProductSizeAsync);

        /// <summary>
        /// The only command built with the synchronous Get among these three: toggling a group's
        /// visibility needs no operation or confirmation.
        /// </summary>
        public Command<ModifiersGroupHeaderViewModel> ToggleModifiersGroupVisibilityCommand => CommandProvider.Get<ModifiersGroupHeaderViewModel>(ToggleModifiersGroupVisibility);

        public Command<ModifiersGroupItemViewModel> ToggleSelectedStateForModifierCommand => CommandProvider.GetForAsync<ModifiersGroupItemViewModel>(ToggleSelectedStateForModifierAsync);

        private Command AddToCartCommand => CommandProvider.GetForAsync(AddToCartAsync);

        public Command ShowResetProductConfirmationDialogCommand => CommandProvider.GetForAsync(ShowResetProductConfirmationAsync);

        public Command NavigateToNutritionInformationCommand => CommandProvider.Get(NavigateToNutritionInformation);

        public Command<ComboProductItemViewModel> SelectComboBundleItemCommand => CommandProvider.Get<ComboProductItemViewModel>(SelectComboBundleItem);

        /// <summary>
        /// A combo bundle id takes precedence over a product id. If the parameters hold neither,
        /// nothing is loaded and the list stays empty.
        /// </summary>
        public override async Task InitializeAsync(ProductDetailsParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            // Must run before LoadComboBundleAsync, which retrieves the bundle through the
            // interactor and whose selection callbacks land in HandleSelectComboBundleItem.
            _extraComboBundleInteractor.Initialize(HandleSelectComboBundleItem, this);

            Mode = parameters.Mode;
            CustomName = parameters.ProductName;

            SpecialInstructionsViewModel.Text = parameters.SpecialInstructions;

            IsSuggestedSell = parameters.IsSuggestedSell;

            // The bar title is fixed once from the mode: Update shows the update label, and every
            // other mode shows add to cart.
            ProductDetailsBar.ApplyTitle = Mode == ProductDetailsMode.Update ? Strings.ProductDetailsBar_Update : Strings.ProductDetailsBar_AddToCart;

            if (parameters.ComboBundleId is not null)
            {
                IsExtraComboBundleInitially = true;

                // When a combo is being edited, the order line to update or delete is the cart
                // bundle itself.
                _orderProductId = parameters.CartBundleId;

                await LoadComboBundleAsync(parameters.ComboBundleId, parameters.CartBundleId, 
                    InitializeExtraComboBundle);
            }
            else if (parameters.ProductId is not null)
            {
                _productId = parameters.ProductId;
                _referenceProductId = parameters.ProductId;
                // Copied into a list so it can be reapplied later. A null Modifiers value stays
                // null, which later counts as no user selection.
                _selectedModifiersId = parameters.Modifiers?.ToList();
                _selectedSizeId = parameters.SizeId;
                _orderProductId = parameters.OrderProductId;
                
                // _referenceProductId is set to the same id so a combo activated later can be
                // discarded back to this product.
                await LoadProductAsync(_productId,
                    product => { InitializeProduct(product, _selectedModifiersId, parameters.SizeId); });
            }
        }

        protected override void OnActivated()
        {
            base.OnActivated();

            // Keeps _orderId current. The subscription is tied to LifecycleDisposable, so it ends
            // with the lifecycle and is created again on each activation.
            _orderingStateService.OrderingStateChanged
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(HandleOrderStateChanged)
                .TrackBy(LifecycleDisposable);

            // A second, separate pipeline over the same stream with the same schedulers, handed to
            // the bar for its own updates.
            var orderingStateChangedObservable = _orderingStateService.OrderingStateChanged
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher);

            _extraComboBundleInteractor.Activate(LifecycleDisposable);

            ProductDetailsBar.Activate(orderingStateChangedObservable, LifecycleDisposable);
        }

        private void HandleOrderStateChanged(OrderingState orderingState)
        {
            _orderId = orderingState.OrderId;
        }

        /// <summary>
        /// Order matters here. SetHeader assigns Product and creates the header before SetProduct,
        /// which reads Product.Sizes and Header.SelectProductSize, and the reset row added later
        /// depends on the product's groups and sizes.
        /// </summary>
        private void InitializeProduct(Product product, IEnumerable<string> userCustomization,
            string userSelectedSize)
        {
            SetHeader(product);
            // A passed-in name equal to the product's own name is cleared, so only a real custom
            // name goes into requests.
            if (CustomName == product.Name)
            {
                CustomName = string.Empty;
            }

            SetProduct(product, userSelectedSize, userCustomization);

            AddSpecialInstructionsIfNeeded(product);

            // The combo header is offered only when the product carries combo info. At this point
            // no combo is active, so the header starts inactive.
            if (product.AdditionalInfo.TryGetComboBundleInfo(out var comboBundleInfo))
            {
                SetupExtraComboBundleHeader(comboBundleInfo);
            }

            SetResetCustomizationItem(product);
            SetNutritionInformationItem();
            ShowPromotionIfNeeded(product.AdditionalInfo);
        }

        /// <summary>
        /// Combo load path. A null state or bundle leaves the screen empty. Otherwise the header is
        /// built from the container's current selected product, and SetupExtraComboBundle then
        /// applies the bundle's main item.
        /// </summary>
        private void InitializeExtraComboBundle(ComboBundleState comboBundleState)
        {
            if (comboBundleState?.Bundle == null)
                return;

            var activeComboBundleProduct = _comboBundleContainer.GetCurrentItem().SelectedItem.Product;
            if (CustomName == comboBundleState.Bundle.Name)
            {
                CustomName = string.Empty;
            }

            SetHeader(activeComboBundleProduct);
            AddSpecialInstructionsIfNeeded(comboBundleState.Bundle);
            SetupExtraComboBundle(comboBundleState);
            SetResetCustomizationItem(activeComboBundleProduct);
            SetNutritionInformationItem();
            ShowPromotionIfNeeded(comboBundleState.Bundle.Extensions);
        }

        /// <summary>
        /// The header receives activate and discard callbacks. Each returns a bool reporting
        /// whether the combo ended up active or discarded, so the header can reflect the real
        /// outcome.
        /// </summary>
        private void SetupExtraComboBundleHeader(ComboBundleInfo comboBundleInfo)
        {
            var comboBundleGroup = new ComboGroupObservableCollection(new ComboGroupHeaderViewModel(comboBundleInfo, ActivateExtraComboBundleAsync, DiscardExtraComboBundleAsync, IsExtraComboBundleActive));
            ProductDetailsCollection.AddComboGroup(comboBundleGroup);
        }

        /// <summary>
        /// async void because the result interface is synchronous. Only Ok results are handled:
        /// meal-name results add or update the product, and any other result goes to the combo
        /// interactor.
        /// </summary>
        public async void HandleResult(ResultCode resultCode, Result result)
        {
            if (resultCode == ResultCode.Ok)
            {
                if (result is NameMealResult nameMealResult)
                {
                    // Each flag is checked on its own, and each picks the success action that runs
                    // after the basket call.
                    if (nameMealResult.NavigateToCart)
                    {
                        await AddOrUpdateProductToBasketAsync(nameMealResult.MealName, NameMealResultNavigateToCartSuccess);
                    }

                    if (nameMealResult.NavigateToWelcome)
                    {
                        await AddOrUpdateProductToBasketAsync(nameMealResult.MealName, NameMealResultNavigateToWelcomeSuccess);
                    }
                }
                else
                {
                    _extraComboBundleInteractor.HandleResult(resultCode, result);
                }
            }
        }

        /// <summary>
        /// Closes this screen and passes the flow result back to the screen that opened it.
        /// </summary>
        public void SetResult(ResultCode resultCode, SelectProductFlowResult result)
        {
            _mitenexMenuNavigationService.NavigateBack(this, resultCode, result);
        }

        /// <summary>
        /// Product lookup needs the location from the current ordering state. Without a location id
        /// it only logs, onSuccess never runs, and the screen is not filled.
        /// </summary>
        private async Task LoadProductAsync(string productId, Action<Product> onSuccess)
        {
            var orderingState = await _orderingStateService.GetValueAsync();
            var location = orderingState;
            if (location is not null && location.LocationId.HasValue)
            {
                await _operationFactory.Create(this)
                    .WithLoadingNotification()
                    .WithExpressionAsync(cancellationToken => _productService.GetProductAsync<Product>(location.LocationId.Value, productId, null, cancellationToken))
                    .OnSuccess(onSuccess)
                    .ExecuteAsync();
            }
            else
            {
                _logger.LogError("Location is null");
            }
        }

        /// <summary>
        /// The interactor retrieves the bundle for the given cart line. The resulting state goes to
        /// onSuccess, which here is InitializeExtraComboBundle.
        /// </summary>
        private async Task LoadComboBundleAsync(
            string comboBundleId,
            long cartBundleId,
            Action<ComboBundleState> onSuccess)
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => _extraComboBundleInteractor.RetrieveComboBundleAsync(comboBundleId, cartBundleId, cancellationToken))
                .OnSuccess(onSuccess)
                .ExecuteAsync();
        }

        /// <summary>
        /// The lifecycle token is passed to ExecuteAsync only. The command is invoked without a
        /// token.
        /// </summary>
        private async Task AddProductToBasketAsync(AddProductRequest addProductRequest, Action<WelneRo.Framework.Core.Services.Order.Models.Order> onSuccess)
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => _addProductCommand.InvokeAsync(addProductRequest))
                .OnSuccess(onSuccess)
                .ExecuteAsync(LifecycleCancellationToken);
        }

        private async Task UpdateProductAsync(UpdateProductRequest request, Action<WelneRo.Framework.Core.Services.Order.Models.Order> onSuccess)
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => _updateProductCommand.InvokeAsync(request))
                .OnSuccess(onSuccess)
                .ExecuteAsync(LifecycleCancellationToken);
        }

        /// <summary>
        /// Assigns Product before building the header from it, so later steps that read Product see
        /// this product.
        /// </summary>
        private void SetHeader(Product product)
        {
            Product = product;
            var header = ProductDetailsHeaderViewModel.Create(product);
            ProductDetailsCollection.AddHeader(header);
        }

        /// <summary>
        /// Rebuilds the customization from scratch. The size is the given id, or else the product's
        /// default. Modifiers come from the user's list when it is non-empty, or else the product's
        /// preselected ids. For example, a null size with sizes S (default) and M selects S.
        /// </summary>
        private void SetProduct(Product product, string selectedSize = null, IEnumerable<string> userCustomization = null)
        {
            ProductDetailsCollection.RemoveAllModifiersGroups();
            // The default size is read from the Product property, not the parameter, so Product
            // must already hold this product. First throws if no size is marked default.
            _selectedSizeId = string.IsNullOrEmpty(selectedSize)
                ? Product.Sizes.First(size => size.DefaultProperty).Id
                : selectedSize;
            ProductDetailsCollection.Header.SelectProductSize(_selectedSizeId);

            // With a combo active, renaming is decided from the bundle extensions in
            // SetupExtraComboBundle, so the product's own setting is skipped.
            if (IsExtraComboBundleActive == false)
            {
                IsRenamingAllowed = product.AdditionalInfo.IsRenamingAllowed();
            }

            var selectedItems = new List<string>();
            if (userCustomization != null && userCustomization.Any())
            {
                selectedItems.AddRange(userCustomization);
            }
            else if (product.SelectedModifiersIds.Any())
            {
                selectedItems.AddRange(product.SelectedModifiersIds);
            }

            // Stored before being applied, so later size changes and child group preselection use
            // the same list.
            _selectedModifiersId = selectedItems;

            ApplyProductCustomization(selectedItems);

            CalculateTotalProductPrice(IsExtraComboBundleActive);

            CheckIfUserProductCustomized();
        }

        /// <summary>
        /// The reset row appears when there is something to reset. For example, a product with no
        /// modifier groups and two sizes, one marked default, gets the row. A product with a single
        /// size and no groups does not.
        /// </summary>
        private void SetResetCustomizationItem(Product product)
        {
            if (product.ModifierGroups.Count > 0 || (product.Sizes.Count > 1 && product.Sizes.Any(size => size.DefaultProperty)))
            {
                ProductDetailsCollection.AddResetProduct(ProductDetailsResetProductHeaderViewModel.Create(ShowResetProductConfirmationDialogCommand));
            }
        }

        private void SetNutritionInformationItem()
        {
            ProductDetailsCollection.AddNutritionInformation(ProductDetailsNutritionInformationItemViewModel.Create(NavigateToNutritionInformationCommand));
        }

        /// <summary>
        /// Two overloads with the same effect: one checks the product's flag and one checks the
        /// bundle's, for the plain and combo load paths.
        /// </summary>
        private void AddSpecialInstructionsIfNeeded(Product product)
        {
            if (product.SupportsSpecialInstructions)
            {
                ProductDetailsCollection.AddSpecialInstructions(AddSpecialInstructionsGroupHeaderViewModel.Create());
            }
        }

        private void AddSpecialInstructionsIfNeeded(ComboBundle bundle)
        {
            if (bundle.SupportsSpecialInstructions)
            {
                ProductDetailsCollection.AddSpecialInstructions(AddSpecialInstructionsGroupHeaderViewModel.Create());
            }
        }

        /// <summary>
        /// Changing size rebuilds the modifier groups for the new size. Confirmation is asked only
        /// when some item is selected. On confirm, the stored selection is reapplied to the new
        /// groups and the total recalculated. On decline, nothing changes.
        /// </summary>
        private async Task SelectProductSizeAsync(ProductSizeItemViewModel size)
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(async _ => await ConfirmationChangeProductSizeAsync())
                .OnSuccess(result =>
                {
                    if (result is true)
                    {
                        ProductDetailsCollection.Header.SelectProductSize(size);
                        ApplyProductCustomization(_selectedModifiersId);
                        CalculateTotalProductPrice(IsExtraComboBundleActive);
                    }
                })
                .ExecuteAsync();
        }

        /// <summary>
        /// Routes the tap by the item's current state: a selected item is deselected, and any other
        /// item is selected.
        /// </summary>
        private async Task ToggleSelectedStateForModifierAsync(ModifiersGroupItemViewModel item)
        {
            if (item.IsSelected == true)
            {
                await DeselectModifiersGroupItemAsync(item);
            }
            else
            {
                await SelectModifiersGroupItemAsync(item);
            }

            CheckIfUserProductCustomized();
        }

        /// <summary>
        /// Selecting may replace another item in the same group. If that item has dependent
        /// selections, the user is asked first.
        /// </summary>
        private async Task SelectModifiersGroupItemAsync(ModifiersGroupItemViewModel item)
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(async _ =>
                {
                    var replaceableModifier = ProductDetailsCollection.GetReplaceableModifier(item);
                    return await ConfirmationResetCustomizationAsync(replaceableModifier);
                }).OnSuccess(result =>
                {
                    if (result is true)
                    {
                        // Before applying, the stored selection is reset to the product's own
                        // defaults, so child groups opened by this item preselect defaults rather
                        // than earlier user choices.
                        _selectedModifiersId = Product.SelectedModifiersIds.ToList();
                        ApplyModifierSelection(item);
                    }
                })
                .ExecuteAsync();
        }

        /// <summary>
        /// Selecting an item also inserts the groups that belong to it. Those children are then
        /// preselected from _selectedModifiersId, which through PreSelectModifiers repeats the
        /// process for deeper levels.
        /// </summary>
        private void ApplyModifierSelection(ModifiersGroupItemViewModel item)
        {
            ProductDetailsCollection.SelectItem(item);
            var childModifierItems = AddChildrenModifiersGroups(item.Id);
            PreSelectModifiers(childModifierItems, _selectedModifiersId);
            CalculateTotalProductPrice(IsExtraComboBundleActive);
        }

        /// <summary>
        /// Deselecting asks for confirmation only when dependent items are selected. The child
        /// groups are removed before the item is deselected, and the total is then recalculated.
        /// </summary>
        private async Task DeselectModifiersGroupItemAsync(ModifiersGroupItemViewModel item)
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(async _ => await ConfirmationResetCustomizationAsync(item))
                .OnSuccess(result =>
                {
                    if (result is true)
                    {
                        ProductDetailsCollection.RemoveChildModifiersGroupsByModifierId(item.Id);
                        ProductDetailsCollection.DeselectItem(item);
                        CalculateTotalProductPrice(IsExtraComboBundleActive);
                    }
                })
                .ExecuteAsync();
        }

        private void ToggleModifiersGroupVisibility(ModifiersGroupHeaderViewModel header)
        {
            var modifiersGroup = ProductDetailsCollection.GetModifiersGroupByHeader(header);
            ProductDetailsCollection.ToggleVisibilityModifiersGroup(modifiersGroup);
        }

        /// <summary>
        /// The reset dialog is shown only when something differs from the defaults. If nothing
        /// does, the result is false and no dialog appears.
        /// </summary>
        private async Task ShowResetProductConfirmationAsync()
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(async _ =>
                {
                    // && binds tighter than ||, so combo selections count only while a combo is
                    // active. Any selected item, a changed size, or non-empty instructions count
                    // on their own.
                    return (IsExtraComboBundleActive &&
                           _extraComboBundleInteractor.GetExtraComboBundleItems().Any(x => x.SelectedItem != null) ||
                           ProductDetailsCollection.IsAnyItemSelected() ||
                           ProductDetailsCollection.IsSizeChanged() ||
                           !string.IsNullOrEmpty(SpecialInstructionsViewModel.Text)) &&
                           await _userInteractionService.ShowConfirmationFlyoutAsync(
                               Strings.ResetProductDetails_Title,
                               Strings.ResetProductDetails_Subtitle,
                               Strings.ResetProductDetails_Reset,
                               Strings.ResetProductDetails_Cancel);
                })
                .OnSuccess(result =>
                {
                    if (result is true)
                    {
                        // A confirmed reset restores the default size and the product's
                        // preselected modifiers, resets combo items to default when a combo is
                        // active, clears the instructions, recalculates the total and scrolls to
                        // the top.
                        ProductDetailsCollection.Header.ResetProductSize();

                        var selectedModifiers = Product.SelectedModifiersIds;
                        ApplyProductCustomization(selectedModifiers);
                        _selectedModifiersId = selectedModifiers?.ToList();

                        if (IsExtraComboBundleActive)
                        {
                            _extraComboBundleInteractor.ResetToDefault();
                        }

                        SpecialInstructionsViewModel.Text = string.Empty;
                        CalculateTotalProductPrice(IsExtraComboBundleActive);
                        ScrollToSectionInteraction.RaiseRequested(TopSection);
                    }
                })
                .ExecuteAsync();
        }

        /// <summary>
        /// Builds nutrition parameters from the product id, the selected size and the selected row
        /// ids.
        /// </summary>
        private void NavigateToNutritionInformation()
        {
            var nutritionInformationParameters = new NutritionInformationParameters(
                Product.Id,
                ProductDetailsCollection.Header.SelectedProductSize.Id,
                BuildNutritionModifiers(),
                null);

            // With a combo active, the list holds the main parameters plus one entry per combo
            // item with a selection, wrapped under the combo id. For example, a main product plus
            // two chosen sides gives a list of three.
            if (IsExtraComboBundleActive)
            {
                var extraComboBundleParameters = new List<NutritionInformationParameters>();
                extraComboBundleParameters.Add(nutritionInformationParameters);
                var comboBundleNutritionInformation = _extraComboBundleInteractor.GetExtraComboBundleItems()
                    .Where(item => item.SelectedItem is not null)
                    .Select(item => item.SelectedItem)
                    .Select(i => new NutritionInformationParameters(
                        i.Id,
                        i.SelectedSizeId,
                        i.SelectedModifiers.Select(m => new NutritionModifier { ModifierId = m.Id }).ToList(), null)).ToList();

                extraComboBundleParameters.AddRange(comboBundleNutritionInformation);

                nutritionInformationParameters = new NutritionInformationParameters(
                    _extraComboBundleId,
                    ProductDetailsCollection.Header.SelectedProductSize.Id,
                    BuildNutritionModifiers(),
                    extraComboBundleParameters);
            }

            _mitenexMenuNavigationService.NavigateToNutritionInformation(this, nutritionInformationParameters);
        }

        /// <summary>
        /// Invalid input scrolls to the section Validate reports. In Default mode with renaming
        /// allowed, the meal-name dialog opens and its answer returns through HandleResult. In
        /// every other case the product is sent with CustomName.
        /// </summary>
        private async Task AddToCartAsync()
        {
            if (ProductDetailsCollection.Validate(out var sectionIndex))
            {
                if (Mode == ProductDetailsMode.Default && IsRenamingAllowed)
                {
                    _mitenexMenuNavigationService.ShowMealNameDialog(this);
                }
                else
                {
                    await AddOrUpdateProductToBasketAsync(CustomName, ProductAddedToCartSuccessfully);
                }
            }
            else
            {
                ScrollToSectionInteraction.RaiseRequested(sectionIndex);
            }
        }

        /// <summary>
        /// Records the add-to-cart analytics before leaving, while the list still holds the
        /// submitted state.
        /// </summary>
        private void ProductAddedToCartSuccessfully()
        {
            TrackAddToCart();
            NavigateBack();
        }

        /// <summary>
        /// Leaving asks for confirmation only when some item is selected. With nothing selected it
        /// goes back directly.
        /// </summary>
        private async Task NavigateBackAsync()
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(async _ =>
                {
                    var confirmationIsNecessary = ProductDetailsCollection.IsAnyItemSelected();
                    if (confirmationIsNecessary)
                    {
                        return await _userInteractionService.ShowConfirmationFlyoutAsync(
                            Strings.ConfirmCustomizedProductLeaving_Title,
                            Strings.ConfirmCustomizedProductLeaving_Subtitle,
                            Strings.ConfirmCustomizedProductLeaving_Confirm,
                            Strings.ConfirmCustomizedProductLeaving_Cancel);
                    }

                    return true;
                })
                .OnSuccess(result =>
                {
                    if (result is true)
                    {
                        NavigateBack();
                    }
                })
                .ExecuteAsync();
        }

        private void NameMealResultNavigateToCartSuccess()
        {
            TrackAddToCart();
            NavigateToOrderReview();
        }

        private void NameMealResultNavigateToWelcomeSuccess()
        {
            TrackAddToCart();
            NavigateBack();
        }

        /// <summary>
        /// Analytics receive the current product, the bar's total and the list, the combo
        /// interactor and flag, and the suggested-sell flag.
        /// </summary>
        private void TrackAddToCart()
        {
            AppAnalytics.Instance.TrackAddToCart(Product, ProductDetailsBar.TotalPrice, ProductDetailsCollection, _extraComboBundleInteractor, IsExtraComboBundleActive, IsSuggestedSell);
        }

        /// <summary>
        /// Skips navigation once the lifecycle token is cancelled. The result code is Canceled with
        /// an empty result in every case, including after a successful add.
        /// </summary>
        private void NavigateBack()
        {
            if (LifecycleCancellationToken.IsCancellationRequested == false)
            {
                var result = new SelectProductFlowResult();
                SetResult(ResultCode.Canceled, result);
            }
        }

        private void NavigateToOrderReview()
        {
            if (LifecycleCancellationToken.IsCancellationRequested == false)
            {
                var parameters = new OrderReviewParameters();
                _orderingNavigationService.NavigateToOrderReview(this, parameters);
            }
        }

        /// <summary>
        /// Builds the groups that hang under a selected modifier, taking them from the menu model's
        /// modifier, and inserts them right after the modifier's own group. Returns their items as
        /// a flat list for preselection.
        /// </summary>
        private IReadOnlyCollection<ModifiersGroupItemViewModel> AddChildrenModifiersGroups(string modifierId)
        {
            var parentModifier = ProductDetailsCollection.GetModifierItemById(modifierId);
            var parentGroup = ProductDetailsCollection.GetModifiersGroupById(parentModifier.ParentId);
            var modifier = Product.GetModifierById(modifierId);
            // The modifier id is passed as the parent id, which is what ties these groups to the
            // modifier for later removal on deselect.
            var modifiersGroupsCollection = BuildModifiersGroupsCollection(modifierId, modifier.ModifierGroups);
            ProductDetailsCollection.AddChildModifiersGroupsAfterParent(modifiersGroupsCollection, parentGroup);
            var childModifierItems = modifiersGroupsCollection
                .SelectMany(group => group.Items)
                .ToList();
            return childModifierItems;
        }

        /// <summary>
        /// Swaps the current modifier groups for ones built for the selected size, then activates
        /// the first group.
        /// </summary>
        private void ReloadModifiersGroups()
        {
            // The old first group and the old group count are captured before new groups are
            // added. Removal then takes a run of that length starting at the old first group. For
            // example, old groups at positions 2 to 4 give RemoveRange(2, 3).
            var firstGroup = ProductDetailsCollection.ModifiersGroups.FirstOrDefault();
            var firstGroupCount = ProductDetailsCollection.ModifiersGroups.Count;

            var defaultSize = ProductDetailsCollection.Header.ProductSizes.First(size => size.IsSelected);
            // Top-level groups use the size id as their parent id and only include groups offered
            // for that size.
            var modifiersGroupsCollection = BuildModifiersGroupsCollection(defaultSize.Id, Product.ModifierGroups.OfSize(defaultSize.Id));

            ProductDetailsCollection.AddChildModifiersGroups(modifiersGroupsCollection);

            if (firstGroup is not null)
            {
                var startIndex = ProductDetailsCollection.IndexOf(firstGroup);
                ProductDetailsCollection.RemoveRange(startIndex, firstGroupCount);
            }

            ActivateFirstModifierGroup();
        }

        /// <summary>
        /// Rebuilds groups for the current size, then preselects from the given ids across every
        /// group's items.
        /// </summary>
        private void ApplyProductCustomization(IEnumerable<string> selectedModifierIds)
        {
            ReloadModifiersGroups();

            var modifierItems = ProductDetailsCollection.ModifiersGroups
                .SelectMany(modifierGroup => modifierGroup.Items)
                .ToArray();

            PreSelectModifiers(modifierItems, selectedModifierIds);
        }

        /// <summary>
        /// One list section per menu group. Each gets a new GUID as its id, so ids change on every
        /// rebuild. Unavailable modifiers are left out, and a group with no available modifiers is
        /// left out entirely.
        /// </summary>
        private ObservableCollection<ModifiersGroupObservableCollection> BuildModifiersGroupsCollection(string parentId, IList<WelneRo.Framework.Core.Services.Menu.ModifiersGroup> modifiersGroups)
        {
            var modifiersGroupsCollection = new ObservableCollection<ModifiersGroupObservableCollection>();

            foreach (var modifiersGroup in modifiersGroups)
            {
                var modifiersGroupId = Guid.NewGuid().ToString();
                var modifierItems = modifiersGroup.Modifiers
                    .Where(modifier => modifier.Availability.IsAvailable)
                    .Select(modifier =>
                    {
                        // Matching modifiers get their own item view model type. All others use
                        // the common item type.
                        if (modifier.IsGuacamole())
                        {
                            return ModifiersGroupGuacamoleItemViewModel.Create(modifier, modifiersGroupId);
                        }

                        return ModifiersGroupItemViewModel.Create(modifier, modifiersGroupId);
                    })
                    .ToArray();

                // An extra toggled on a row changes the row's cost, and so the total.
                foreach (var modifierItem in modifierItems)
                {
                    modifierItem.PropertyChanged += (_, e) =>
                    {
                        if (e.PropertyName == nameof(ModifiersGroupItemViewModel.Cost))
                            CalculateTotalProductPrice(IsExtraComboBundleActive);
                    };
                }

                // A group left with no items after filtering adds no header, so no empty section
                // appears.
                if (modifierItems.Any())
                {
                    var modifiersGroupHeader = ModifiersGroupHeaderViewModel.Create(modifiersGroupId, modifiersGroup, parentId);
                    modifiersGroupsCollection.Add(new ModifiersGroupObservableCollection(modifiersGroupHeader, modifierItems));
                }
            }

            return modifiersGroupsCollection;
        }

        /// <summary>
        /// Chooses the basket call from mode and combo state. Default mode adds a bundle or a
        /// single product. Update mode updates in place when the combo state is unchanged since
        /// opening, and otherwise deletes the old line and adds a new one.
        /// </summary>
        private async Task AddOrUpdateProductToBasketAsync(string productName, Action onSuccess)
        {
            if (Mode == ProductDetailsMode.Default)
            {
                if (IsExtraComboBundleActive)
                {
                    var itemRequests = new List<AddProductRequest>();
                    var mainProductRequest = CreateAddMainProductRequest();
                    itemRequests.Add(mainProductRequest);
                    var extraProductRequests = GetAddExtraComboBundleItemRequests();
                    itemRequests.AddRange(extraProductRequests);

                    // Bundle add: the main product request followed by one request per combo item,
                    // under the combo id with quantity 1 and the screen's special instructions.
                    var request = new AddProductRequest(
                        _orderId,
                        _extraComboBundleId,
                        1,
                        SpecialInstructionsViewModel.Text,
                        null,
                        productName,
                        null,
                        itemRequests,
                        isSuggestedSell: IsSuggestedSell);

                    await AddProductToBasketAsync(request, _ => onSuccess.Invoke());
                }
                else
                {
                    var request = CreateAddMainProductRequest(productName);
                    await AddProductToBasketAsync(request, _ => onSuccess.Invoke());
                }
            }
            else if (Mode == ProductDetailsMode.Update)
            {
                // For example, opening a plain product for editing and then activating a combo
                // makes this false, so the old line is deleted and a bundle is added.
                if (IsExtraComboBundleActive == IsExtraComboBundleInitially)
                {
                    if (IsExtraComboBundleInitially)
                    {
                        var itemRequests = new List<UpdateProductRequest>();
                        var mainProductRequest = CreateUpdateMainProductRequest();
                        itemRequests.Add(mainProductRequest);
                        var extraProductRequests = GetUpdateExtraComboBundleItemRequests();
                        itemRequests.AddRange(extraProductRequests);

                        var request = new UpdateProductRequest(
                            _orderId, 
                            _extraComboBundleId, 
                            _orderProductId,
                            1,
                            SpecialInstructionsViewModel.Text,
                            null,
                            productName,
                            null,
                            itemRequests,
                            isSuggestedSell: true);

                        await UpdateProductAsync(request, _ => onSuccess.Invoke());
                    }
                    else
                    {
                        var request = CreateUpdateMainProductRequest(productName);
                        await UpdateProductAsync(request, _ => onSuccess.Invoke());
                    }
                }
                else
                {
                    // The old order line is identified by _orderProductId.
                    var deletingProductRequest = new DeleteProductRequest(_orderId, _orderProductId);
                    AddProductRequest addingProductRequest = null;
                    if (IsExtraComboBundleActive)
                    {
                        var itemRequests = new List<AddProductRequest>();
                        var mainProductRequest = CreateAddMainProductRequest();
                        itemRequests.Add(mainProductRequest);
                        var extraProductRequests = GetAddExtraComboBundleItemRequests();
                        itemRequests.AddRange(extraProductRequests);

                        addingProductRequest = new AddProductRequest(
                            _orderId,
                            _extraComboBundleId,
                            1,
                            SpecialInstructionsViewModel.Text,
                            null,
                            productName,
                            null,
                            itemRequests);
                    }
                    else
                    {
                        addingProductRequest = CreateAddMainProductRequest(productName);
                    }

                    await PerformReplacingProductInBasket(deletingProductRequest, addingProductRequest, _ => onSuccess.Invoke());
                }
            }
        }

        /// <summary>
        /// The lifecycle token is passed to ExecuteAsync, and onSuccess receives the order returned
        /// by the add.
        /// </summary>
        private async Task PerformReplacingProductInBasket(
            DeleteProductRequest deletingProductRequest, 
            AddProductRequest addingProductRequest,
            Action<WelneRo.Framework.Core.Services.Order.Models.Order> onSuccess)
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => ReplaceProductInBasketAsync(deletingProductRequest, addingProductRequest))
                .OnSuccess(onSuccess)
                .ExecuteAsync(LifecycleCancellationToken);
        }

        /// <summary>
        /// The delete is awaited before the add starts, and the order returned is the one from the
        /// add.
        /// </summary>
        private async Task<WelneRo.Framework.Core.Services.Order.Models.Order> ReplaceProductInBasketAsync(
            DeleteProductRequest deletingProductRequest,
            AddProductRequest addingProductRequest)
        {
            await _deleteProductCommand.InvokeAsync(deletingProductRequest);
            return await _addProductCommand.InvokeAsync(addingProductRequest);
        }

        /// <summary>
        /// One add request per combo item, built from its selected item with quantity 1 and its
        /// selected size. The order id and instructions are empty strings, and a modifier with no
        /// cost is sent at 0.
        /// </summary>
        public IReadOnlyCollection<AddProductRequest> GetAddExtraComboBundleItemRequests()
        {
            var products = new List<AddProductRequest>();
            var comboBundleMenuItems = _extraComboBundleInteractor.GetExtraComboBundleItems()
                .Select(item => item.SelectedItem)
                .ToList();
            foreach (var comboBundleMenuItem in comboBundleMenuItems)
            {
                var itemModifiers = comboBundleMenuItem.SelectedModifiers?.Select(m => new OrderProductModifier(m.Id, m.Name, m.Cost ?? 0) { Quantity = 1 });

                var product = new AddProductRequest(
                    string.Empty,
                    comboBundleMenuItem.Id,
                    1,
                    string.Empty,
                    comboBundleMenuItem.SelectedSizeId,
                    null,
                    itemModifiers);

                products.Add(product);
            }

            return products;
        }

        /// <summary>
        /// Same as GetAddExtraComboBundleItemRequests but building update requests, with two
        /// numeric arguments of 1.
        /// </summary>
        public IReadOnlyCollection<UpdateProductRequest> GetUpdateExtraComboBundleItemRequests()
        {
            var products = new List<UpdateProductRequest>();
            var comboBundleMenuItems = _extraComboBundleInteractor.GetExtraComboBundleItems()
                .Select(item => item.SelectedItem)
                .ToList();
            foreach (var comboBundleMenuItem in comboBundleMenuItems)
            {
                var itemModifiers = comboBundleMenuItem.SelectedModifiers?.Select(m => new OrderProductModifier(m.Id, m.Name, m.Cost ?? 0) { Quantity = 1 });

                var product = new UpdateProductRequest(
                    string.Empty,
                    comboBundleMenuItem.Id,
                    1,
                    1,
                    string.Empty,
                    comboBundleMenuItem.SelectedSizeId,
                    null,
                    itemModifiers);

                products.Add(product);
            }

            return products;
        }

        /// <summary>
        /// For example, a row costing 3.5 that includes a selected extra costing 1.0 is sent as the
        /// row at 2.5 plus the extra at 1.0, adding back to 3.5.
        /// </summary>
        private IReadOnlyCollection<OrderProductModifier> BuildOrderProductModifiers()
        {
            // An added extra goes as its own modifier after its row's, each at its own cost: the
            // backend prices every modifier by its id.
            var modifiers = ProductDetailsCollection.GetSelectedModifiersGroupsItems()
                .SelectMany(modifierItem => modifierItem.Extra?.IsSelected == true
                    ? new[]
                    {
                        new OrderProductModifier(modifierItem.Id, modifierItem.Title, (modifierItem.Cost ?? 0) - (modifierItem.Extra.Cost ?? 0)) { Quantity = 1 },
                        new OrderProductModifier(modifierItem.Extra.Modifier.Id, modifierItem.Extra.Modifier.Name, modifierItem.Extra.Cost ?? 0) { Quantity = 1 },
                    }
                    : new[] { new OrderProductModifier(modifierItem.Id, modifierItem.Title, modifierItem.Cost ?? 0) { Quantity = 1 } })
                .ToList();

            return modifiers;
        }

        /// <summary>
        /// A null or empty selection does nothing. Each matching item goes through
        /// ApplyModifierSelection, so its child groups open and are preselected in turn from
        /// _selectedModifiersId.
        /// </summary>
        private void PreSelectModifiers(IEnumerable<ModifiersGroupItemViewModel> modifierItems, IEnumerable<string> selectedModifierIds)
        {
            var selection = selectedModifierIds?.ToList();
            if (selection is not null && selection.Count > 0)
            {
                var itemsToSelect = modifierItems
                    .Where(item => selection.Contains(item.Id))
                    .ToList();

                foreach( var item in itemsToSelect)
                {
                    // Selecting may add child groups to the list, but this loop walks the list
                    // taken from modifierItems before the loop.
                    ApplyModifierSelection(item);
                    // An added extra was sent as its own modifier, so its id is in the list too.
                    if (item.Extra is not null && selection.Contains(item.Extra.Modifier.Id))
                        item.ToggleExtraCommand.Execute();
                }
            }
        }

        /// <summary>
        /// Only the selected row ids are sent to the nutrition screen.
        /// </summary>
        private List<NutritionModifier> BuildNutritionModifiers()
        {
            var modifiers = ProductDetailsCollection.GetSelectedModifiersGroupsItems()
                .Select(modifierItem => new NutritionModifier { ModifierId = modifierItem.Id })
                .ToList();

            return modifiers;
        }

        /// <summary>
        /// Returns true without asking when nothing is selected. Otherwise it returns the user's
        /// answer.
        /// </summary>
        private async Task<bool> ConfirmationChangeProductSizeAsync()
        {
            var result = true;
            var isAnyItemSelected = ProductDetailsCollection.IsAnyItemSelected();
            if (isAnyItemSelected)
            {
                result = await _userInteractionService.ShowConfirmationFlyoutAsync(
                    Strings.ConfirmProductCustomizationReset_Title,
                    Strings.ConfirmProductCustomizationReset_Subtitle,
                    Strings.ConfirmProductCustomizationReset_Confirm,
                    Strings.ConfirmProductCustomizationReset_Cancel);
            }

            return result;
        }

        private async Task<bool> ConfirmationResetCustomizationAsync(ModifiersGroupItemViewModel item)
        {
            var result = true;
            // Asks only when the item opens groups of its own and something in them is selected. A
            // null item returns true.
            if (item != null && item.ContainsModifiersGroups && ProductDetailsCollection.IsAnyDependentItemSelected(item))
            {
                result = await _userInteractionService.ShowConfirmationFlyoutAsync(
                    Strings.ConfirmProductCustomizationReset_Title,
                    Strings.ConfirmProductCustomizationReset_Subtitle,
                    Strings.ConfirmProductCustomizationReset_Confirm,
                    Strings.ConfirmProductCustomizationReset_Cancel);
            }

            return result;
        }

        /// <summary>
        /// An empty list of groups is left as is.
        /// </summary>
        private void ActivateFirstModifierGroup()
        {
            var modifierGroup = ProductDetailsCollection.ModifiersGroups.FirstOrDefault();

            if (modifierGroup is not null)
            {
                ProductDetailsCollection.ActivateModifiersGroup(modifierGroup);
            }
        }

        /// <summary>
        /// Passed to each combo item so it can open the full product list for its slot.
        /// </summary>
        private void NavigateToViewAllProducts(string bundleId, string comboBundleTitle)
        {
            var parameters = new ViewAllComboProductsParameters(bundleId, comboBundleTitle);
            _mitenexMenuNavigationService.NavigateToViewAllComboProducts(this, parameters);
        }

        /// <summary>
        /// Applies a bundle to the screen. The interactor's extra items are set apart from the rest
        /// of the bundle. The remaining item is the main product, and its size and modifiers become
        /// the screen's product state. The combo group is then filled with the extra items and
        /// their selections.
        /// </summary>
        private void SetupExtraComboBundle(ComboBundleState comboBundleState)
        {
            if (comboBundleState?.Bundle == null)
                return;

            // Saved here and restored at the end, because the modifier and combo rows are rebuilt
            // in between.
            SaveScrollPositionInteraction.RaiseRequested();

            var comboBundle = comboBundleState.Bundle;
            var motherBundleItems = _extraComboBundleInteractor.GetExtraComboBundleItems();
            // What remains after removing the extra items is expected to be a single main product.
            // More than one is logged, and the first is used.
            var bundleItems = comboBundle.Items.Except(motherBundleItems);
            IsRenamingAllowed = comboBundle.Extensions.IsRenamingAllowed();

            if (bundleItems.Count() > 1)
            {
                _logger.LogError($"Combo bundle contains {bundleItems.Count()} products are not related to extra bundle items. BundleId={comboBundle.BundleTypeId}");
            }
            var bundleItem = bundleItems.FirstOrDefault();
            var comboBundleMenuItem = bundleItem?.SelectedItem;

            // Setting the id here is what marks the combo active for the rest of the screen.
            _extraComboBundleId = comboBundle.BundleTypeId;
            _selectedSizeId = comboBundleMenuItem.SelectedSizeId;

            var selectedModifierIds = comboBundleMenuItem.SelectedModifiers?.Select(modifier => modifier.Id).ToList();
            // Product is set before SetProduct, which reads the default size from the Product
            // property.
            Product = comboBundleMenuItem.Product;
            _productId = Product.Id;
            SetProduct(Product, _selectedSizeId, selectedModifierIds);

            if (comboBundle.Extensions.TryGetMainProductId(out var mainProductId))
            {
                _referenceProductId = mainProductId;
            }

            // The group may already exist when it was offered on the plain product path. Otherwise
            // its header is created from the bundle extensions and looked up again.
            var comboGroup = ProductDetailsCollection.GetComboGroupByComboId(comboBundle.BundleTypeId);
            if (comboGroup is null)
            {
                if (comboBundle.Extensions.TryGetComboBundleInfo(out var comboBundleInfo))
                {
                    SetupExtraComboBundleHeader(comboBundleInfo);
                }

                comboGroup = ProductDetailsCollection.GetComboGroupByComboId(comboBundle.BundleTypeId);
            }

            if (comboGroup is not null)
            {
                foreach (var motherBundleItem in motherBundleItems)
                {
                    var comboProductItem = ComboGroupItemViewModel.Create(motherBundleItem, comboGroup.Key.ComboBundleId, NavigateToViewAllProducts);
                    comboGroup?.AddComboItem(comboProductItem);
                }

                // Items carrying a selection are applied through the interactor. A bundle with no
                // selections falls back to the interactor's default state.
                ApplyExtraComboItemsSelection(motherBundleItems);
            }

            // Passes true directly, since the combo id was set above.
            CalculateTotalProductPrice(true);
            RestoreScrollPositionInteraction.RaiseRequested();
        }

        private void ApplyExtraComboItemsSelection(IEnumerable<ComboBundleItem> items)
        {
            var comboBundleItemsForApplying = items.Where(x => x.SelectedItem is not null).ToList();
            if (comboBundleItemsForApplying.Any())
            {
                foreach (var item in comboBundleItemsForApplying)
                {
                    _extraComboBundleInteractor.SelectDefaultComboBundleItem(item.SelectedItem.Id, item.SelectedItem);
                }
            }
            else
            {
                _extraComboBundleInteractor.ApplyDefaultState();
            }
        }

        /// <summary>
        /// Creates the combo from the current main product as its only item. Returns whether the
        /// combo is now active, which is still false if the operation fails, because only
        /// SetupExtraComboBundle sets the id.
        /// </summary>
        private async Task<bool> ActivateExtraComboBundleAsync(string comboBundleId)
        {
            var createItem = CreateAddMainProductRequest();
            var request = new CreateComboBundleRequest(comboBundleId, new[] { createItem });
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(token => _extraComboBundleInteractor.CreateComboBundleAsync(request, token))
                .OnSuccess(SetupExtraComboBundle)
                .ExecuteAsync(LifecycleCancellationToken);
            return IsExtraComboBundleActive;
        }

        /// <summary>
        /// Returns true once the combo id has been cleared, which happens only after a successful
        /// reset.
        /// </summary>
        private async Task<bool> DiscardExtraComboBundleAsync()
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(token => _extraComboBundleInteractor.ResetComboBundleAsync())
                .OnSuccessAsync(async (result, token) =>
                {
                    await HandleResetComboBundleAsync(result);
                })
                .ExecuteAsync(LifecycleCancellationToken);
            return !IsExtraComboBundleActive;
        }

        /// <summary>
        /// On success, the combo rows are cleared and the screen returns to the reference product.
        /// That product is reloaded, and the stored size and modifiers are applied to it. A failed
        /// reset leaves everything unchanged.
        /// </summary>
        private async Task HandleResetComboBundleAsync(bool isSuccess)
        {
            if (isSuccess)
            {
                var comboGroup = ProductDetailsCollection.GetComboGroupByComboId(_extraComboBundleId);
                comboGroup.Clear();

                _extraComboBundleId = null;
                _productId = _referenceProductId;

                await LoadProductAsync(_referenceProductId, product =>
                {
                    SaveScrollPositionInteraction.RaiseRequested();
                    SetProduct(product, _selectedSizeId, _selectedModifiersId);
                    RestoreScrollPositionInteraction.RaiseRequested();
                });
            }
        }

        /// <summary>
        /// A missing header or size is only logged. The request is still built, with a null size id
        /// in that case and quantity 1.
        /// </summary>
        private AddProductRequest CreateAddMainProductRequest(string productName = null)
        {
            if (ProductDetailsCollection.Header is null)
            {
                _logger.LogError("Product details header is not set up. Product id: " + _productId);
            }
            else if (ProductDetailsCollection.Header.SelectedProductSize is null)
            {
                _logger.LogError($"Selected size is null. Product id: {_productId}, Size Count: {ProductDetailsCollection.Header.ProductSizes?.Count ?? 0}");
            }

            // Includes selected extras as separate modifiers, as BuildOrderProductModifiers splits
            // them.
            var mainProductOrderModifiers = this.BuildOrderProductModifiers();

            return new AddProductRequest(
                _orderId,
                _productId,
                1,
                SpecialInstructionsViewModel.Text,
                ProductDetailsCollection.Header?.SelectedProductSize?.Id,
                productName,
                customizations: mainProductOrderModifiers,
                isSuggestedSell: IsSuggestedSell);
        }

        /// <summary>
        /// Same checks and content as CreateAddMainProductRequest, plus the order line id so the
        /// existing line is updated.
        /// </summary>
        private UpdateProductRequest CreateUpdateMainProductRequest(string productName = null)
        {
            if (ProductDetailsCollection.Header is null)
            {
                _logger.LogError("Product details header is not set up. Product id: " + _productId);
            }
            else if (ProductDetailsCollection.Header.SelectedProductSize is null)
            {
                _logger.LogError($"Selected size is null. Product id: {_productId}, Size Count: {ProductDetailsCollection.Header.ProductSizes?.Count ?? 0}");
            }

            var mainProductOrderModifiers = this.BuildOrderProductModifiers();

            return new UpdateProductRequest(
                _orderId,
                _productId,
                _orderProductId,
                1,
                SpecialInstructionsViewModel.Text,
                ProductDetailsCollection.Header?.SelectedProductSize?.Id,
                productName,
                customizations: mainProductOrderModifiers,
                isSuggestedSell: IsSuggestedSell);
        }

        public void SelectComboBundleItem(ComboProductItemViewModel comboProductItem)
        {
            _extraComboBundleInteractor.SelectComboBundleItem(comboProductItem);
        }

        /// <summary>
        /// A null group id clears selections in every combo group. Otherwise the item is selected
        /// in the slot of the active combo group. Either way the total is recalculated.
        /// </summary>
        public void HandleSelectComboBundleItem(ComboGroup.UpdateSelectedItemRequest updateSelectedItemRequest)
        {
            if (updateSelectedItemRequest.GroupId == null)
            {
                var comboGroups = ProductDetailsCollection.ComboGroups.ToList();
                comboGroups.ForEach(group => group.ResetSelections());
            }
            else
            {
                var comboGroup = ProductDetailsCollection.GetComboGroupByComboId(_extraComboBundleId);
                var comboGroupItem = comboGroup.GetComboGroupItemById(updateSelectedItemRequest.GroupId);
                comboGroupItem.SelectProductItem(updateSelectedItemRequest.SelectedItem);
            }

            CalculateTotalProductPrice(IsExtraComboBundleActive);
        }

        /// <summary>
        /// Total equals the selected size plus every selected modifier row, plus the combo price
        /// and chosen combo items when the combo is active. A missing value counts as 0. For
        /// example, size 5.0 at 300 cal, rows 0.5 at 20 and 1.0 at 50, combo 2.0 and a side 1.5 at
        /// 200 give 10.0 and 570.
        /// </summary>
        private void CalculateTotalProductPrice(bool isComboBundleActivated)
        {
            var totalCalories = 0.0d;
            var totalPrice = 0.0d;

            var currentSize = ProductDetailsCollection.Header.SelectedProductSize;
            if (currentSize is not null)
            {
                var (price, calories) = GetPriceCaloriesValues(currentSize.Price, currentSize.Calories);
                totalPrice += price;
                totalCalories += calories;
            }

            var selectedItemsValues = ProductDetailsCollection.GetSelectedModifiersGroupsItems()
                .Select(item => new { item.Cost, item.Calories })
                .ToList();
            selectedItemsValues.ForEach(itemValues =>
            {
                var (price, calories) = GetPriceCaloriesValues(itemValues.Cost, itemValues.Calories);
                totalCalories += calories;
                totalPrice += price;
            });

            // The combo part is added only when a combo id is set and the caller passes true.
            if (!string.IsNullOrEmpty(_extraComboBundleId))
            {
                var comboGroup = ProductDetailsCollection.GetComboGroupByComboId(_extraComboBundleId);
                if (comboGroup is not null)
                {
                    var comboGroupHeader = comboGroup.Key;

                    if (isComboBundleActivated)
                    {
                        if (comboGroupHeader.ComboBundlePrice is not null)
                        {
                            totalPrice += (double)comboGroupHeader.ComboBundlePrice;
                        }

                        foreach (var comboGroupItem in comboGroup.Items)
                        {
                            comboGroupItem.ProductItems
                                .Where(item => item.IsSelected)
                                .Select(item => new { item.Cost, item.Calories })
                                .ToList()
                                .ForEach(comboItemValues =>
                                {
                                    var (price, calories) = GetPriceCaloriesValues(comboItemValues.Cost, comboItemValues.Calories);
                                    totalCalories += calories;
                                    totalPrice += price;
                                });
                        }
                    }
                }
            }

            // The bar shows these values, and TrackAddToCart reads TotalPrice back from it.
            ProductDetailsBar.TotalCalories = totalCalories;
            ProductDetailsBar.TotalPrice = totalPrice;
        }

        /// <summary>
        /// Turns missing values into 0 so the sums above can add them unconditionally.
        /// </summary>
        private (double Price, double Calories) GetPriceCaloriesValues(double? price, double? calories)
        {
            double calorieValue = 0.0d;
            double priceValue = 0.0d;

            if (price.HasValue)
            {
                priceValue = price.Value;
            }

            if (calories.HasValue)
            {
                calorieValue = calories.Value;
            }

            return (priceValue, calorieValue);
        }

        private void CheckIfUserProductCustomized()
        {
        }

        /// <summary>
        /// Promotion data comes from product info or bundle extensions. Null extensions skip the
        /// check.
        /// </summary>
        private void ShowPromotionIfNeeded(IDictionary<string, string> extensions)
        {
            if (extensions is null)
                return;

            if (extensions.TryGetProductPromotionType(out var productPromotionType))
            {
                if (productPromotionType == ProductPromotionType.EllatecMonday)
                {
                    // The alert is not awaited, so initialization goes on while it is shown.
                    _userInteractionService.ShowAlertFlyoutAsync(
                        Strings.EllatecMondayDiscount_Title,
                        Strings.EllatecMondayDiscount_Description,
                        Strings.EllatecMondayDiscount_Button)
                        .FireAndForget();
                }
            }
        }
    }
}
