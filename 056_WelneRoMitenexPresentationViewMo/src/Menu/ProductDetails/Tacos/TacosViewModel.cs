/*
 * A product-details screen for a multi-product bundle: it loads a menu category, then asks an
 * interactor to create or retrieve a combo bundle and turns that bundle into product groups,
 * modifier choices and an optional extra-combo group in the `Items` collection. User edits (size
 * steps, modifier toggles, copying customizations, activating or discarding the extra combo)
 * either change the groups in place or rebuild the bundle from the current selections and apply it
 * again through `ApplyComboBundle`. After every change `CalculateTotalCostCalories` pushes totals
 * to the bottom bar. Add-to-cart builds one parent request holding a child per product group plus
 * extra-combo children, and then adds, updates, or deletes and re-adds it in the order. Results
 * from child screens return through `HandleResult`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Core.Services.ComboBundle.CreateComboBundle;
using WelneRo.Framework.Core.Services.ComboBundle.Commands;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Menu.NutritionInformation;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.Presentation.Views.NutritionInformation;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.Ordering.OrderReview;
using WelneRo.Mitenex.Application.Services.Menu;
using WelneRo.Mitenex.Application.Services.Menu.Models;
using WelneRo.Mitenex.Common.Resources;
using WelneRo.Mitenex.Presentation.ViewModels.Menu;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup.ViewAllComboProducts;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.NutritionInformation;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.SelectProduct;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.SizeGroup;
using WelneRo.Mitenex.Presentation.ViewModels.NameMeal;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using Microsoft.Extensions.Logging;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.Tacos;

/// <summary>
/// Shared state lives in the id fields and in `Items`. `InitializeAsync` must run before
/// activation, because the bundle ids, `Mode` and the header with its sizes are all set during
/// initialization and then read by every command handler.
/// </summary>
public class TacosViewModel : LifecycleViewModelBase<TacosParameters>, IProductDetailsViewModel, IComboBundleViewModel, ILifecycleViewModelWithResultHandler
{
    private readonly IMitenexMenuNavigationService _mitenexMenuNavigationService;
    private readonly IOrderingNavigationService _orderingNavigationService;
    private readonly IUserInteractionService _userInteractionService;
    private readonly IOperationFactory _operationFactory;
    private readonly ILogger _logger;
    private readonly IMenuService _menuService;
    private readonly IOrderingStateService _orderingStateService;
    private readonly IAddProductCommand _addProductCommand;
    private readonly IDeleteProductCommand _deleteProductCommand;
    private readonly IUpdateProductCommand _updateProductCommand;
    private readonly ISchedulerProvider _schedulerProvider;
    private readonly ICreateComboBundleCommand _createComboBundleCommand;
    private readonly IExtraComboBundleInteractor _extraComboBundleInteractor;

    /// <summary>
    /// Order id taken from each `OrderingStateChanged` emission; it stays null until the first
    /// emission arrives, and request builders pass it through as is.
    /// </summary>
    private string _orderId;
    private string _categoryId;
    /// <summary>
    /// Bundle type id of the bundle shown now. A size change or extra-combo change replaces it, and
    /// add-to-cart and nutrition requests use it as the parent product id.
    /// </summary>
    private string _currentComboBundleId;
    /// <summary>
    /// Bundle id the screen was opened with in update mode; `AddOrUpdateProductToBasketAsync`
    /// compares it with `_currentComboBundleId` to choose between an in-place update and a
    /// delete-then-add.
    /// </summary>
    private string _updatingComboBundleId;
    /// <summary>
    /// Id from the bundle's combo info; it is the key of the extra-combo group in `Items` and the
    /// parent id for nutrition when the extra combo is active.
    /// </summary>
    private string _extraComboBundleId;
    /// <summary>
    /// Id of the existing bundle line in the order, used to retrieve it, update it or delete it in
    /// update mode.
    /// </summary>
    private long _orderComboBundleId;
    /// <summary>
    /// Optional initial size from the parameters; when blank, default mode falls back to the
    /// header's selected size.
    /// </summary>
    private string _sizeId;
    /// <summary>
    /// Target group for a copy of customizations, set by `CopyProduct` before the select-product
    /// screen opens and read back when its `SelectProductResult` arrives in `HandleResult`.
    /// </summary>
    private TacosProductGroupObservableCollection _selectedProductGroup;
    private MenuItem _category;
    private ProductDetailsBarViewModel _productDetailsBar;
    private TacosMode _mode;
    private string _customName;
    private bool _isExtraComboBundleActive;
    private bool _isRenamingAllowed;
    private double _comboBundleCost;
    private bool _isSuggestedSell;
    public TacosObservableCollection Items { get; } = new();
    public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new();
    /// <summary>
    /// Raised with the index returned by `Items.Validate` so the view can scroll to the first
    /// invalid section.
    /// </summary>
    public Interaction<int> ScrollToSectionInteraction { get; } = new();
    /// <summary>
    /// Raised and restored around `ApplyComboBundle` so that rebuilding the groups does not move
    /// the list away from where the user was.
    /// </summary>
    public Interaction SaveScrollPositionInteraction { get; } = new();
    public Interaction RestoreScrollPositionInteraction { get; } = new();
    public TextInputViewModel SpecialInstructionsViewModel { get; } = TextInputViewModelFactory.CreateForSpecialInstructions("SpecialInstructionsViewModel", Strings.ProductDetails_SpecialInstructions);

    public TacosViewModel(
        IMitenexMenuNavigationService mitenexMenuNavigationService,
        IOrderingNavigationService orderingNavigationService,
        IUserInteractionService userInteractionService,
        IMenuService menuService,
        IOrderingStateService orderingStateService,
        IOperationFactory operationFactory,
        ILoggerFactory loggerFactory,
        ISchedulerProvider schedulerProvider,
        IAddProductCommand addProductCommand,
        IDeleteProductCommand deleteProductCommand,
        IUpdateProductCommand updateProductCommand,
        ICreateComboBundleCommand createComboBundleCommand,
        IExtraComboBundleInteractor extraComboBundleInteractor)
    {
        _mitenexMenuNavigationService = mitenexMenuNavigationService;
        _orderingNavigationService = orderingNavigationService;
        _userInteractionService = userInteractionService;
        _menuService = menuService;
        _orderingStateService = orderingStateService;

        _operationFactory = operationFactory;
        _logger = loggerFactory.CreateLogger<TacosViewModel>();
        _schedulerProvider = schedulerProvider;

        _addProductCommand = addProductCommand;
        _deleteProductCommand = deleteProductCommand;
        _updateProductCommand = updateProductCommand;
        _createComboBundleCommand = createComboBundleCommand;
        _extraComboBundleInteractor = extraComboBundleInteractor;

        // The bar is given the add-to-cart command and the order-review action; it later receives
        // the ordering-state stream in `OnActivate` and its totals from
        // `CalculateTotalCostCalories`.
        ProductDetailsBar = new ProductDetailsBarViewModel(
            AddToCartCommand,
            NavigateToOrderReview);
    }

    #region Properties

    private TacosProductGroupObservableCollection SelectedProductGroup
    {
        get => _selectedProductGroup;
        set
        {
            if (Equals(_selectedProductGroup, value))
            {
                return;
            }

            _selectedProductGroup = value;
            RaisePropertyChanged(nameof(SelectedProductGroup));
        }
    }

    private MenuItem Category
    {
        get => _category;
        set
        {
            if (Equals(_category, value))
            {
                return;
            }

            _category = value;
            // The nutrition command's availability depends on the category, so bindings are told
            // to query it again whenever the category changes.
            RaisePropertyChanged(nameof(NavigateToNutritionInformationCommand));
            RaisePropertyChanged(nameof(Category));
        }
    }

    public ProductDetailsBarViewModel ProductDetailsBar
    {
        get => _productDetailsBar;
        private set
        {
            if (Equals(_productDetailsBar, value))
            {
                return;
            }

            _productDetailsBar = value;
            RaisePropertyChanged(nameof(ProductDetailsBar));
        }
    }

    #endregion

    #region Commands

    public Command NavigateBackCommand =>
        CommandProvider.GetForAsync(ConfirmBackNavigationAsync, nameof(NavigateBackCommand));

    public Command<ProductSizeItemViewModel> SelectProductSizeCommand =>
        CommandProvider.GetForAsync<ProductSizeItemViewModel>(SelectProductSizeAsync, nameof(SelectProductSizeCommand));

    public Command<TacosProductGroupHeaderViewModel> ToggleProductVisibilityCommand =>
        CommandProvider.Get<TacosProductGroupHeaderViewModel>(ToggleProductVisibility, nameof(ToggleProductVisibilityCommand));

    public Command<ModifiersGroupHeaderViewModel> ToggleModifiersGroupVisibilityCommand =>
        CommandProvider.Get<ModifiersGroupHeaderViewModel>(ToggleModifiersGroupVisibility, nameof(ToggleModifiersGroupVisibilityCommand));

    public Command<ModifiersGroupItemViewModel> ToggleSelectedStateForModifierCommand =>
        CommandProvider.GetForAsync<ModifiersGroupItemViewModel>(ToggleSelectedStateForModifierAsync, nameof(ToggleSelectedStateForModifierCommand));

    public Command<ComboProductItemViewModel> SelectComboBundleItemCommand =>
        CommandProvider.Get<ComboProductItemViewModel>(SelectComboBundleItem, nameof(SelectComboBundleItemCommand));

    private Command AddToCartCommand =>
        CommandProvider.GetForAsync(AddToCartAsync, nameof(AddToCartCommand));

    public Command NavigateToNutritionInformationCommand =>
        CommandProvider.Get(NavigateToNutritionInformation, nameof(NavigateToNutritionInformationCommand));

    public Command ResetCustomizationCommand =>
        CommandProvider.GetForAsync(ResetCustomizationAsync, nameof(ResetCustomizationCommand));
    #endregion

    private TacosMode Mode
    {
        get => _mode;
        set
        {
            if (_mode == value)
            {
                return;
            }

            _mode = value;
            RaisePropertyChanged(nameof(Mode));
        }
    }

    private string CustomName
    {
        get => _customName;
        set
        {
            if (string.Equals(_customName, value, StringComparison.Ordinal))
            {
                return;
            }

            _customName = value;
            RaisePropertyChanged(nameof(CustomName));
        }
    }

    private bool IsExtraComboBundleActive
    {
        get => _isExtraComboBundleActive;
        set
        {
            if (_isExtraComboBundleActive == value)
            {
                return;
            }

            _isExtraComboBundleActive = value;
            // Raised for the nutrition command as well, because the parameters it builds differ
            // depending on whether the extra combo is active.
            RaisePropertyChanged(nameof(NavigateToNutritionInformationCommand));
            RaisePropertyChanged(nameof(IsExtraComboBundleActive));
        }
    }

    private bool IsRenamingAllowed
    {
        get => _isRenamingAllowed;
        set
        {
            if (_isRenamingAllowed == value)
            {
                return;
            }

            _isRenamingAllowed = value;
            RaisePropertyChanged(nameof(IsRenamingAllowed));
        }
    }

    private double ComboBundleCost
    {
        get => _comboBundleCost;
        set
        {
            if (_comboBundleCost == value)
            {
                return;
            }

            _comboBundleCost = value;
            RaisePropertyChanged(nameof(ComboBundleCost));
        }
    }

    private bool IsSuggestedSell
    {
        get => _isSuggestedSell;
        set
        {
            if (_isSuggestedSell == value)
            {
                return;
            }

            _isSuggestedSell = value;
            RaisePropertyChanged(nameof(IsSuggestedSell));
        }
    }

    #region Lifecycle

    /// <summary>
    /// Copies the parameters into fields first, because `SetCategoryAsync` (reached through
    /// `RetrieveCategoryAsync`) reads `Mode`, `_sizeId`, `_updatingComboBundleId` and
    /// `_orderComboBundleId` to decide whether to create a bundle or retrieve one.
    /// </summary>
    public override async Task InitializeAsync(TacosParameters parameters, bool recreated)
    {
        await base.InitializeAsync(parameters, recreated);

        // The interactor is initialized before any bundle is loaded, so selections it reports
        // later are routed to `HandleExtraComboBundleItemSelection`.
        _extraComboBundleInteractor.Initialize(HandleExtraComboBundleItemSelection, this);

        _categoryId = parameters.CategoryId;
        _updatingComboBundleId = parameters.ComboBundleId;
        _orderComboBundleId = parameters.OrderComboBundleId;
        _sizeId = parameters.SizeId;

        Mode = parameters.Mode;
        CustomName = parameters.ProductName;
        SpecialInstructionsViewModel.Text = parameters.SpecialInstructions;
        IsSuggestedSell = parameters.IsSuggestedSell;
        // Update mode labels the apply button as an update; every other mode labels it as add to
        // cart.
        ProductDetailsBar.ApplyTitle = Mode == TacosMode.Update
            ? Strings.ProductDetailsBar_Update
            : Strings.ProductDetailsBar_AddToCart;

        var orderingState = await _orderingStateService.GetValueAsync();

        // Without a location id the category cannot be fetched, so the screen stays empty and only
        // an error is logged.
        if (orderingState?.LocationId is not null)
        {
            await RetrieveCategoryAsync(orderingState.LocationId.Value, _categoryId, SetCategoryAsync);
        }
        else
        {
            _logger.LogError("Location is null");
        }
    }

    /// <summary>
    /// The subscription is tracked by `LifecycleDisposable`, so it lives only while the view model
    /// is active. It subscribes on the task pool and observes on the dispatcher, so `_orderId` is
    /// written on the UI thread.
    /// </summary>
    protected override void OnActivate()
    {
        base.OnActivate();

        _orderingStateService.OrderingStateChanged
            .SubscribeOn(_schedulerProvider.TaskPool)
            .ObserveOn(_schedulerProvider.Dispatcher)
            .Subscribe(HandleOrderStateChanged)
            .TrackBy(LifecycleDisposable);

        // A second pipeline with the same schedulers is built and handed to the bar, which handles
        // its own subscription under the same lifecycle disposable.
        var orderingState = _orderingStateService.OrderingStateChanged
            .SubscribeOn(_schedulerProvider.TaskPool)
            .ObserveOn(_schedulerProvider.Dispatcher);

        _extraComboBundleInteractor.Activate(LifecycleDisposable);
        ProductDetailsBar.Activate(orderingState, LifecycleDisposable);
    }

    private void HandleOrderStateChanged(OrderingState orderingState)
    {
        _orderId = orderingState.OrderId;
    }

    #endregion

    #region CategoryInfo setup

    /// <summary>
    /// The operation shows a loading notification and calls `onSuccess` with the fetched category
    /// only when the fetch succeeds; this method passes no cancellation token to `ExecuteAsync`.
    /// </summary>
    private async Task RetrieveCategoryAsync(long restarauntId, string productId,
        Func<MenuItem, CancellationToken, Task> onSuccess)
    {
        await _operationFactory
            .Create(this)
            .WithLoadingNotification()
            .WithExpressionAsync(cancellationToken => _menuService.GetCategoryAsync(restarauntId, productId, cancellationToken))
            .OnSuccessAsync(onSuccess)
            .ExecuteAsync();
    }

    /// <summary>
    /// Wraps the bundle id and any child product requests into a creation request. On success the
    /// callback receives the resulting state plus `sizeId`, so the caller can select a size that
    /// differs from the bundle id. The call is cancelled with the lifecycle token.
    /// </summary>
    private async Task CreateComboBundleAsync(string comboBundleId, string sizeId, Action<ComboBundleState, string> onSuccess, IEnumerable<AddProductRequest> addedProducts = null)
    {
        var createComboBundleRequest = new CreateComboBundleRequest(comboBundleId, addedProducts);

        await _operationFactory
            .Create(this)
            .WithLoadingNotification()
            .WithExpressionAsync(ct => _extraComboBundleInteractor.CreateComboBundleAsync(createComboBundleRequest, ct))
            .OnSuccess(result => onSuccess.Invoke(result, sizeId))
            .ExecuteAsync(LifecycleCancellationToken);
    }

    /// <summary>
    /// Loads an existing order bundle by its type id and order line id, and hands the state and
    /// `sizeId` to the callback, the same way `CreateComboBundleAsync` does.
    /// </summary>
    private async Task RetrieveComboBundleAsync(string comboBundleId, long orderComboBundleId, string sizeId, Action<ComboBundleState, string> onSuccess)
    {
        await _operationFactory
            .Create(this)
            .WithLoadingNotification()
            .WithExpressionAsync(ct => _extraComboBundleInteractor.RetrieveComboBundleAsync(comboBundleId, orderComboBundleId, ct))
            .OnSuccess(result => onSuccess.Invoke(result, sizeId))
            .ExecuteAsync(LifecycleCancellationToken);
    }

    /// <summary>
    /// Builds the list in a fixed order: the header first (it supplies the sizes that the bundle
    /// handling reads), then the bundle content, and the reset and nutrition rows last, so that
    /// they follow the bundle rows.
    /// </summary>
    private async Task SetCategoryAsync(MenuItem category, CancellationToken cancellationToken)
    {
        Category = category;

        var header = ProductDetailsHeaderViewModel.Create(category);
        Items.AddHeader(header);

        if (Mode == TacosMode.Default)
        {
            // The same value serves as the bundle id and the size id, so an explicit `_sizeId`
            // such as "S2" both creates bundle "S2" and selects size "S2"; without it, the
            // header's selected size is used.
            var comboBundleId = !string.IsNullOrWhiteSpace(_sizeId) ? _sizeId : Items.Header.SelectedProductSize?.Id;
            await CreateComboBundleAsync(comboBundleId, comboBundleId, InitializeComboBundle);
        }
        else if (Mode == TacosMode.Update)
        {
            // In update mode `_updatingComboBundleId` is passed as the size id;
            // `RefreshSelectedSize` then matches it against a size id or a size's combo info id.
            await RetrieveComboBundleAsync(_updatingComboBundleId, _orderComboBundleId, _updatingComboBundleId, InitializeComboBundle);
        }

        // Added after the bundle awaits finish, including when the bundle call fails or the mode
        // is neither default nor update.
        Items.AddResetCustomizationItem(ProductDetailsResetProductHeaderViewModel.Create(ResetCustomizationCommand));
        Items.AddNutritionInformation(ProductDetailsNutritionInformationItemViewModel.Create(NavigateToNutritionInformationCommand));
    }

    /// <summary>
    /// Used only for the first load; unlike later rebuilds it can also show a promotion alert. A
    /// null state or bundle leaves the screen without product groups.
    /// </summary>
    private void InitializeComboBundle(ComboBundleState comboBundleState, string updatedSizeId = null)
    {
        if (comboBundleState?.Bundle is null)
        {
            return;
        }

        ApplyComboBundle(comboBundleState, updatedSizeId);
        ShowPromotionIfNeeded(comboBundleState.Bundle.Extensions);
    }

    /// <summary>
    /// Every rebuild passes through here: the initial load, size changes, activating the extra
    /// combo and discarding it. Bundle items are split into extra-combo items and regular items,
    /// the regular items become product groups, and the extra items fill the extra-combo group.
    /// Totals are recalculated at the end.
    /// </summary>
    private void ApplyComboBundle(ComboBundleState comboBundleState, string updatedSizeId = null)
    {
        if (comboBundleState?.Bundle is null)
        {
            return;
        }

        // Saved before the groups are replaced and restored as the last step, so the reloads below
        // do not leave the list scrolled to a different place.
        SaveScrollPositionInteraction.RaiseRequested();
        var bundle = comboBundleState.Bundle;

        _currentComboBundleId = bundle.BundleTypeId;
        IsRenamingAllowed = bundle.Extensions.IsRenamingAllowed();
        if (bundle.Price is not null)
        {
            ComboBundleCost = bundle.Price.Value;
        }

        // `ApplyExtraComboBundle` passes no size id, so the current size selection is kept in that
        // case.
        if (updatedSizeId is not null)
        {
            RefreshSelectedSize(updatedSizeId);
        }

        // `Except` removes the extra-combo items by equality, leaving the items that become
        // product groups.
        var extraComboItems = FilterExtraComboBundleItems(bundle);
        var notExtraComboItems = bundle.Items.Except(extraComboItems);

        CustomName = bundle.Name;
        // The groups use the header's selected size, which `RefreshSelectedSize` may have just
        // changed.
        SetupProductComboBundleItems(notExtraComboItems, Items.Header.SelectedProductSize.Id);
        AddSpecialInstructionsIfNeeded(bundle);

        // Only bundles whose extensions carry combo info get an extra-combo group; it starts
        // activated when the bundle already contains extra items.
        if (bundle.Extensions.TryGetComboBundleInfo(out var comboBundleInfo))
        {
            _extraComboBundleId = comboBundleInfo.Id;
            IsExtraComboBundleActive = extraComboItems.Any();
            SetupExtraComboGroup(comboBundleInfo, IsExtraComboBundleActive);
        }

        // The lookup uses `_extraComboBundleId`, which stays at its last value if the new bundle
        // has no combo info.
        var comboGroup = GetExtraComboGroup();
        if (comboGroup is not null)
        {
            foreach (var comboItem in extraComboItems)
            {
                var comboGroupItem = ComboGroupItemViewModel.Create(comboItem, comboGroup.Key.ComboBundleId, NavigateToViewAllProducts);
                comboGroup?.AddComboItem(comboGroupItem);
            }
            // Tells the interactor which products are already chosen, or asks it for its default
            // state when none are.
            ApplyExtraComboItemsSelection(extraComboItems);
        }

        CalculateTotalCostCalories();
        RestoreScrollPositionInteraction.RaiseRequested();
    }

    private void NavigateToViewAllProducts(string bundleId, string comboBundleTitle)
    {
        var parameters = new ViewAllComboProductsParameters(bundleId, comboBundleTitle);
        _mitenexMenuNavigationService.NavigateToViewAllComboProducts(this, parameters);
    }

    /// <summary>
    /// Each extra item that has a selected product is reported to the interactor by that product's
    /// id. When none of them has one, including when the list is empty, the interactor's default
    /// state is applied once instead.
    /// </summary>
    private void ApplyExtraComboItemsSelection(IEnumerable<ComboBundleItem> items)
    {
        var selectedItems = items.Where(x => x.SelectedItem is not null).ToList();

        if (selectedItems.Any())
        {
            foreach (var item in selectedItems)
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
    /// A size matches when its own id equals `sizeId` or its combo info id does; the first match in
    /// header order wins. With no match, the current selection stays as it is.
    /// </summary>
    private void RefreshSelectedSize(string sizeId)
    {
        ProductSizeItemViewModel foundProductSize = null;
        foreach (var productSize in Items.Header.ProductSizes)
        {
            if (productSize.Id == sizeId
                || productSize.MenuItem.Extensions.TryGetComboBundleInfo(out var comboBundleInfo) && comboBundleInfo.Id == sizeId)
            {
                foundProductSize = productSize;
                break;
            }
        }

        if (foundProductSize is not null)
        {
            Items.Header.SelectProductSize(foundProductSize);
        }
    }

    /// <summary>
    /// The header receives the create and discard callbacks, so toggling the extra combo on the
    /// screen calls `CreateExtraComboBundleAsync` or `DiscardExtraComboBundleAsync`.
    /// </summary>
    private void SetupExtraComboGroup(ComboBundleInfo comboBundleInfo, bool isActivated = false)
    {
        var group = new ComboGroupObservableCollection(
            new ComboGroupHeaderViewModel(
                comboBundleInfo,
                CreateExtraComboBundleAsync,
                DiscardExtraComboBundleAsync,
                isActivated)
        );

        Items.AddExtraComboGroup(group);
    }

    private ComboGroupObservableCollection GetExtraComboGroup()
    {
        return Items.GetComboGroup(_extraComboBundleId);
    }

    /// <summary>
    /// Builds one product group per bundle item and replaces all groups in one call. Each group
    /// uses the item's selected product or, failing that, the first available product.
    /// </summary>
    private void SetupProductComboBundleItems(IEnumerable<ComboBundleItem> comboBundleItems, string sizeId)
    {
        var productHeader = Items.Header;
        var smallestSize = productHeader.ProductSizes.FirstOrDefault();
        var largestSize = productHeader.ProductSizes.LastOrDefault();

        var hasMultipleSizes = productHeader.HasMultipleSizes;
        // With sizes [S, M, L] and `sizeId` S, the first flag is true (S is not L) and the second
        // is false (S equals S); with a single size both flags are false.
        var isMinimumProductSizeSelected = hasMultipleSizes && sizeId != largestSize.Id;
        var isMaximumProductSizeSelected = hasMultipleSizes && sizeId != smallestSize.Id;

        var productGroups = new List<TacosProductGroupObservableCollection>();

        foreach (var item in comboBundleItems)
        {
            var comboBundleMenuItem = item.SelectedItem ?? item.SelectedItem ?? item.AvailableItems?.FirstOrDefault();

            // Items with no usable product, or whose product is null, are skipped, so a group
            // count lower than the bundle item count is possible.
            if (comboBundleMenuItem is not {Product: not null})
            {
                continue;
            }

            var preselectedModifierIds = comboBundleMenuItem.SelectedModifiers?.Select(modifier => modifier.Id);
            var productGroup = TacosProductGroupObservableCollection.Create(
                item.Name,
                comboBundleMenuItem.Product,
                preselectedModifierIds,
                Items,
                isMinimumProductSizeSelected,
                isMaximumProductSizeSelected,
                CopyProduct,
                AddProduct,
                RemoveProduct);

            productGroups.Add(productGroup);
        }

        Items.ReloadProductGroups(productGroups);
    }

    #endregion

    #region Product group

    /// <summary>
    /// Remembers the target group and opens a product picker that lists every other group. The
    /// chosen product id comes back through `HandleResult` and is applied by
    /// `ApplyProductCustomizationCopy`.
    /// </summary>
    private void CopyProduct(TacosProductGroupActionViewModel actionItem)
    {
        SelectedProductGroup = Items.GetProductGroup(actionItem);

        var otherProductGroups = Items.ProductGroups.Except(new[] {SelectedProductGroup});
        var selectProductItems = new List<SelectProductItemInfo>();
        foreach (var productGroup in otherProductGroups)
        {
            // Labels use each group's one-based position among all groups: copying into the second
            // of three groups offers labels for positions 1 and 3.
            var label = string.Format(Strings.SelectProduct_ProductName_Format, Items.ProductGroups.IndexOf(productGroup) + 1);
            var productInfo = new SelectProductItemInfo(productGroup.Product.Id, label);
            selectProductItems.Add(productInfo);
        }

        var parameters = new SelectProductParameters(selectProductItems);
        _mitenexMenuNavigationService.NavigateToSelectProduct(this, parameters);
    }

    /// <summary>
    /// Finds the source group by product id, so if two groups share a product id the first one is
    /// used. It applies the source's selected modifier ids across all modifiers of the target
    /// group. Totals are recalculated even when no source is found.
    /// </summary>
    private void ApplyProductCustomizationCopy(
        TacosProductGroupObservableCollection productGroup,
        string copiedProductId)
    {
        var copiedProductGroup = Items.ProductGroups.FirstOrDefault(b => b.Product.Id == copiedProductId);

        if (copiedProductGroup != null)
        {
            // The false argument is passed to `GetSelectedModifiers`, the same flag that
            // `checkDefaultCustomization` carries in request building.
            var copiedSelectedModifierIds = copiedProductGroup.GetSelectedModifiers(false).Select(modifier => modifier.Id);
            var copiedAllModifiers = productGroup.ModifiersGroups.SelectMany(group => group.All).ToList();
            productGroup.PreSelectModifiers(copiedAllModifiers, copiedSelectedModifierIds);
        }

        CalculateTotalCostCalories();
    }

    /// <summary>
    /// Adding or removing a product is done by stepping the size, which rebuilds the bundle with a
    /// different number of groups. The task is fire-and-forget, so the handler returns before the
    /// reload ends.
    /// </summary>
    private void AddProduct(TacosProductGroupActionViewModel actionItem)
    {
        var nextSize = GetNextSize();
        SelectProductSizeAsync(nextSize).FireAndForget();
    }

    private void RemoveProduct(TacosProductGroupActionViewModel actionItem)
    {
        var previousSize = GetPreviousSize();
        SelectProductSizeAsync(previousSize).FireAndForget();
    }

    /// <summary>
    /// Moves to the next size and wraps to the first: with [S, M, L] and L selected, the result is
    /// S. If the selected size is not in the list (index -1), the result is also index 0.
    /// </summary>
    private ProductSizeItemViewModel GetNextSize()
    {
        var sizes = Items.Header.ProductSizes;
        var currentIndex = sizes.IndexOf(Items.Header.SelectedProductSize);
        var nextIndex = currentIndex + 1 < sizes.Count ? currentIndex + 1 : 0;

        return sizes[nextIndex];
    }

    /// <summary>
    /// Moves to the previous size and wraps to the last: with [S, M, L] and S selected, the result
    /// is L. An index of -1 also gives the last size.
    /// </summary>
    private ProductSizeItemViewModel GetPreviousSize()
    {
        var sizes = Items.Header.ProductSizes;
        var currentIndex = sizes.IndexOf(Items.Header.SelectedProductSize);
        var previousIndex = currentIndex > 0 ? currentIndex - 1 : sizes.Count - 1;

        return sizes[previousIndex];
    }

    /// <summary>
    /// While the extra combo is active and the size has combo info, the combo id is requested as
    /// the bundle and the size id is kept for selection, so the extra combo survives the size
    /// change.
    /// </summary>
    private async Task SelectProductSizeAsync(ProductSizeItemViewModel size)
    {
        if (IsExtraComboBundleActive && size.MenuItem.Extensions.TryGetComboBundleInfo(out var comboBundleInfo))
        {
            await ReloadProductComboBundleAsync(comboBundleInfo.Id, size.Id, ApplyComboBundle);
        }
        else
        {
            await ReloadProductComboBundleAsync(size.Id, size.Id, ApplyComboBundle);
        }
    }

    #endregion

    #region Modifiers

    /// <summary>
    /// Rebuilds the bundle from what the user has chosen so far. The current groups' modifiers, the
    /// special instructions and, when the extra combo is active, its selected items are sent as
    /// child products, so the new bundle keeps the customizations.
    /// </summary>
    private async Task ReloadProductComboBundleAsync(
        string comboBundleId,
        string sizeId,
        Action<ComboBundleState, string> onSuccess)
    {
        // Extra-combo children are included only while the flag is set, which is why
        // `ClearExtraComboBundleAsync` clears the flag before it reloads.
        var extraComboItemRequests = !IsExtraComboBundleActive
            ? new List<AddProductRequest>()
            : GetAddExtraComboBundleItemRequests();

        // Only the request's children are used here; the true argument asks `GetSelectedModifiers`
        // to apply its default-customization check.
        var createComboBundleRequest = CreateAddProductRequest(
            _orderId,
            comboBundleId,
            1,
            string.Empty,
            SpecialInstructionsViewModel.Text,
            Items.ProductGroups,
            extraComboItemRequests,
            true);

        await CreateComboBundleAsync(comboBundleId, sizeId, onSuccess, createComboBundleRequest?.ChildProducts);
    }

    #region Product Group

    private void ToggleProductVisibility(TacosProductGroupHeaderViewModel header)
    {
        Items.ToggleProductGroupVisibility(header);
    }

    #region Modifier Group

    private void ToggleModifiersGroupVisibility(ModifiersGroupHeaderViewModel header)
    {
        Items.ToggleModifiersGroupVisibility(header);
    }

    #region Modifier Item

    /// <summary>
    /// Chooses the direction from the item's current state; both paths can ask for confirmation
    /// before changing anything.
    /// </summary>
    private async Task ToggleSelectedStateForModifierAsync(ModifiersGroupItemViewModel item)
    {
        if (item.IsSelected)
        {
            await DeselectModifiersGroupItemAsync(item);
        }
        else
        {
            await SelectModifiersGroupItemAsync(item);
        }
    }

    /// <summary>
    /// The confirmation concerns the modifier that selecting `item` would replace, not `item`
    /// itself. A null replaceable modifier is confirmed without a prompt.
    /// </summary>
    private async Task SelectModifiersGroupItemAsync(ModifiersGroupItemViewModel item)
    {
        var productGroup = Items.GetProductGroup(item);
        await _operationFactory
            .Create(this)
            .WithLoadingNotification()
            .WithExpressionAsync(_ =>
            {
                // The lookup runs inside the operation, so any exception it throws is handled
                // there instead of escaping the command.
                var replaceableModifier = productGroup.GetReplaceableModifier(item);

                return ConfirmModifierGroupCustomizationResetAsync(replaceableModifier);
            })
            .OnSuccess(result =>
            {
                if (result)
                {
                    productGroup.ApplyModifierSelection(item);
                    CalculateTotalCostCalories();
                }
            })
            .ExecuteAsync();
    }

    /// <summary>
    /// Dependent modifier groups are removed before the item is deselected, so that no group
    /// remains tied to a modifier that is no longer chosen.
    /// </summary>
    private async Task DeselectModifiersGroupItemAsync(ModifiersGroupItemViewModel item)
    {
        var productGroup = Items.GetProductGroup(item);
        await _operationFactory
            .Create(this)
            .WithLoadingNotification()
            .WithExpressionAsync(_ => ConfirmModifierGroupCustomizationResetAsync(item))
            .OnSuccess(result =>
            {
                if (result)
                {
                    productGroup.RemoveDependentModifierGroups(item.Id);
                    productGroup.DeselectModifier(item);
                    CalculateTotalCostCalories();
                }
            })
            .ExecuteAsync();
    }

    /// <summary>
    /// Returns true without a prompt unless the item has nested modifier groups and some dependent
    /// item is selected. In that case the flyout's answer is returned, and false leaves the
    /// selection unchanged.
    /// </summary>
    private async Task<bool> ConfirmModifierGroupCustomizationResetAsync(ModifiersGroupItemViewModel item)
    {
        var isConfirmed = true;

        if (item is not null && item.ContainsModifiersGroups && Items.IsAnyDependentItemSelected(item))
        {
            isConfirmed = await _userInteractionService.ShowConfirmationFlyoutAsync(
                Strings.ConfirmProductCustomizationReset_Title,
                Strings.ConfirmProductCustomizationReset_Subtitle,
                Strings.ConfirmProductCustomizationReset_Confirm,
                Strings.ConfirmProductCustomizationReset_Cancel);
        }

        return isConfirmed;
    }

    #endregion
    #endregion
    #endregion
    #endregion

    #region Combo

    /// <summary>
    /// Creates the extra-combo bundle from the current product groups. No extra items are sent,
    /// because none exist yet. Returns the activation flag, which is true only if the success
    /// handler ran (or the combo was already active), so a failed or cancelled call reports false.
    /// </summary>
    private async Task<bool> CreateExtraComboBundleAsync(string comboBundleId)
    {
        var addProductRequest = CreateAddProductRequest(_orderId, comboBundleId, 1, string.Empty, SpecialInstructionsViewModel.Text, Items.ProductGroups, null);
        var createComboBundleRequest = new CreateComboBundleRequest(comboBundleId, addProductRequest.ChildProducts);

        await _operationFactory
            .Create(this)
            .WithLoadingNotification()
            .WithExpressionAsync(ct => _extraComboBundleInteractor.CreateComboBundleAsync(createComboBundleRequest, ct))
            .OnSuccess(ApplyExtraComboBundle)
            .ExecuteAsync(LifecycleCancellationToken);

        // Read after the awaited operation, so it reflects whether `ApplyExtraComboBundle` set the
        // flag.
        return IsExtraComboBundleActive;
    }

    private void ApplyExtraComboBundle(ComboBundleState comboBundleState)
    {
        IsExtraComboBundleActive = true;
        _currentComboBundleId = comboBundleState.Bundle.BundleTypeId;
        ApplyComboBundle(comboBundleState);
    }

    /// <summary>
    /// Asks the interactor to reset and clears the extra combo when the reset reports true. Returns
    /// true once the combo is inactive, so a declined reset returns false.
    /// </summary>
    private async Task<bool> DiscardExtraComboBundleAsync()
    {
        await _operationFactory
            .Create(this)
            .WithLoadingNotification()
            .WithExpressionAsync(ct => _extraComboBundleInteractor.ResetComboBundleAsync())
            .OnSuccessAsync(ClearExtraComboBundleAsync)
            .ExecuteAsync(LifecycleCancellationToken);

        // Inverted because the caller is told whether the discard took effect.
        return !IsExtraComboBundleActive;
    }

    /// <summary>
    /// The group is emptied and the flag cleared before the reload, so the rebuilt bundle is
    /// requested with the plain size id and no extra-combo children.
    /// </summary>
    private async Task ClearExtraComboBundleAsync(bool confirmed, CancellationToken cancellationToken)
    {
        if (confirmed)
        {
            GetExtraComboGroup().Clear();
            // The bundle id falls back to the selected size id, because a plain size serves as its
            // own bundle type.
            IsExtraComboBundleActive = false;
            
            var sizeId = Items.Header.SelectedProductSize.Id;
            _currentComboBundleId = sizeId;

            await ReloadProductComboBundleAsync(_currentComboBundleId, sizeId, ApplyComboBundle);
        }
    }

    /// <summary>
    /// Called by the interactor when an extra-combo selection changes; it mirrors the change into
    /// the group rows and refreshes the totals.
    /// </summary>
    public void HandleExtraComboBundleItemSelection(UpdateSelectedItemRequest updateSelectedItemRequest)
    {
        // A null group id means a global reset, so the selections of every combo group are
        // cleared.
        if (updateSelectedItemRequest.GroupId is null)
        {
            Items.ComboGroups.ToList().ForEach(group => group.ResetSelections());
        }
        else
        {
            var comboBundleItem = GetExtraComboGroup()?.GetComboGroupItemById(updateSelectedItemRequest.GroupId);

            // An unknown group id returns early, so no recalculation happens in that case.
            if (comboBundleItem is null)
            {
                return;
            }

            comboBundleItem.SelectProductItem(updateSelectedItemRequest.SelectedItem);
        }

        CalculateTotalCostCalories();
    }

    /// <summary>
    /// Extra-combo items are recognized by an extension flag on each bundle item, not by their
    /// position in the list.
    /// </summary>
    private IReadOnlyCollection<ComboBundleItem> FilterExtraComboBundleItems(ComboBundle bundle)
    {
        return bundle.Items.Where(item => item.Extensions.IsExtraComboBundle()).ToList();
    }

    public void SelectComboBundleItem(ComboProductItemViewModel comboProductItem)
    {
        _extraComboBundleInteractor.SelectComboBundleItem(comboProductItem);
    }

    #endregion

    #region AddToCart/Update

    /// <summary>
    /// Picks the order call from the mode. Default mode adds a new line. Update mode with an
    /// unchanged bundle type updates the line in place. Update mode with a different bundle type
    /// (for example after a size change or an extra-combo toggle) deletes the old line and adds a
    /// new one.
    /// </summary>
    private async Task AddOrUpdateProductToBasketAsync(string productName, Action onSuccess)
    {
        switch (Mode)
        {
            case TacosMode.Default:
                {
                    var extraItems = GetAddExtraComboBundleItemRequests();
                    var request = CreateAddProductRequest(_orderId, _currentComboBundleId, 1, productName, SpecialInstructionsViewModel.Text, Items.ProductGroups, extraItems);

                    await AddProductToBasketAsync(request, _ => onSuccess());
                    break;
                }

            // This case must come before the plain update case, because the switch takes the first
            // pattern that matches.
            case TacosMode.Update when _currentComboBundleId == _updatingComboBundleId:
                {
                    var extraItems = GetUpdateExtraComboBundleItemRequests();
                    var request = CreateUpdateProductRequest(_orderId, _orderComboBundleId, _currentComboBundleId, 1, productName, Items.ProductGroups, extraItems);

                    await UpdateProductAsync(request, _ => onSuccess());
                    break;
                }
            // Reached when the bundle type differs from the one being edited, since a line's
            // bundle type is not changed through an update request.
            case TacosMode.Update:
                {
                    var deletingProductRequest = new DeleteProductRequest(_orderId, _orderComboBundleId);

                    var extraItems = GetAddExtraComboBundleItemRequests();
                    var addingProductRequest = CreateAddProductRequest(_orderId, _currentComboBundleId, 1, productName, SpecialInstructionsViewModel.Text, Items.ProductGroups, extraItems);

                    await PerformReplacingProductInBasket(deletingProductRequest, addingProductRequest, _ => onSuccess());
                    break;
                }
        }
    }

    /// <summary>
    /// `onSuccess` receives the order returned by the add command; callers here ignore it and only
    /// trigger navigation and tracking.
    /// </summary>
    private async Task AddProductToBasketAsync(AddProductRequest request, Action<Framework.Core.Services.Order.Models.Order> onSuccess)
    {
        await _operationFactory
            .Create(this)
            .WithLoadingNotification()
            .WithExpressionAsync(_ => _addProductCommand.InvokeAsync(request))
            .OnSuccess(onSuccess)
            .ExecuteAsync(LifecycleCancellationToken);
    }

    private async Task UpdateProductAsync(UpdateProductRequest request, Action<Framework.Core.Services.Order.Models.Order> onSuccess)
    {
        await _operationFactory
            .Create(this)
            .WithLoadingNotification()
            .WithExpressionAsync(_ => _updateProductCommand.InvokeAsync(request))
            .OnSuccess(onSuccess)
            .ExecuteAsync(LifecycleCancellationToken);
    }

    /// <summary>
    /// Runs the delete and the add as one operation, so a single loading notification and one
    /// success callback cover both steps.
    /// </summary>
    private async Task PerformReplacingProductInBasket(
        DeleteProductRequest deletingProductRequest,
        AddProductRequest addingProductRequest,
        Action<Framework.Core.Services.Order.Models.Order> onSuccess)
    {
        await _operationFactory
            .Create(this)
            .WithLoadingNotification()
            .WithExpressionAsync(_ => ReplaceProductInBasketAsync(deletingProductRequest, addingProductRequest))
            .OnSuccess(onSuccess)
            .ExecuteAsync(LifecycleCancellationToken);
    }

    /// <summary>
    /// The delete is awaited before the add starts; an exception from the delete stops the add, and
    /// the added order is the value returned.
    /// </summary>
    private async Task<Framework.Core.Services.Order.Models.Order> ReplaceProductInBasketAsync(
        DeleteProductRequest deletingProductRequest,
        AddProductRequest addingProductRequest)
    {
        await _deleteProductCommand.InvokeAsync(deletingProductRequest);
        return await _addProductCommand.InvokeAsync(addingProductRequest);
    }

    /// <summary>
    /// Each product group becomes a child with quantity 1, no instructions and its product's first
    /// size. Extra items are appended after the groups. The parent carries the bundle id, quantity,
    /// special instructions and meal name.
    /// </summary>
    private AddProductRequest CreateAddProductRequest(
        string orderId,
        string comboBundleId,
        int quantity,
        string mealName,
        string specialInstructions,
        IEnumerable<TacosProductGroupObservableCollection> productGroups,
        IEnumerable<AddProductRequest> extraItems = null,
        bool checkDefaultCustomization = false)
    {
        var addProductRequestItems = new List<AddProductRequest>();
        foreach (var productGroup in productGroups)
        {
            var orderModifiers = BuildOrderProductModifiers(productGroup, checkDefaultCustomization);
            // The child's size comes from the product's first listed size, not from the header
            // selection; a product with no sizes sends a null size id.
            var defaultSize = productGroup.Product.Sizes.FirstOrDefault();
            var addProductRequestItem = new AddProductRequest(
                orderId,
                productGroup.Product.Id,
                1,
                string.Empty,
                defaultSize?.Id,
                customizations: orderModifiers);
            addProductRequestItems.Add(addProductRequestItem);
        }

        // A null list adds nothing, while an empty list also adds nothing but is allowed.
        if (extraItems is not null)
        {
            addProductRequestItems.AddRange(extraItems);
        }

        return new AddProductRequest(
            orderId,
            comboBundleId,
            quantity,
            specialInstructions,
            name: mealName,
            childProducts: addProductRequestItems);
    }

    /// <summary>
    /// Only extra-combo items that have a selected product produce a request. Modifiers get
    /// quantity 1 and a cost of 0 when none is set; a null modifier list gives null customizations.
    /// </summary>
    public IReadOnlyCollection<AddProductRequest> GetAddExtraComboBundleItemRequests()
    {
        var addProductRequestItems = new List<AddProductRequest>();
        foreach (var comboBundleItem in
                 _extraComboBundleInteractor.GetExtraComboBundleItems().Where(item => item.SelectedItem is not null).Select(item => item.SelectedItem).ToList())
        {
            var customizations = comboBundleItem.SelectedModifiers
                ?.Select(m => new OrderProductModifier(m.Id, m.Name, m.Cost ?? 0d) {Quantity = 1});

            var addProductRequestItem = new AddProductRequest(
                string.Empty,
                comboBundleItem.Id,
                1,
                string.Empty,
                comboBundleItem.SelectedSizeId,
                customizations: customizations);
            addProductRequestItems.Add(addProductRequestItem);
        }

        return addProductRequestItems;
    }

    /// <summary>
    /// Mirrors `CreateAddProductRequest` for the in-place update path, but takes the special
    /// instructions straight from the text input and places `orderComboBundleId` on the parent so
    /// the existing line is targeted.
    /// </summary>
    private UpdateProductRequest CreateUpdateProductRequest(
        string orderId,
        long orderComboBundleId,
        string comboBundleId,
        int quantity,
        string mealName,
        IEnumerable<TacosProductGroupObservableCollection> productGroups,
        IEnumerable<UpdateProductRequest> extraItems = null)
    {
        var updateProductRequestItems = new List<UpdateProductRequest>();
        foreach (var productGroup in productGroups)
        {
            var orderModifiers = BuildOrderProductModifiers(productGroup);
            var defaultSize = productGroup.Product.Sizes.FirstOrDefault();
            var childUpdateProductRequest = new UpdateProductRequest(
                orderId,
                productGroup.Product.Id,
                1,
                1,
                string.Empty,
                defaultSize?.Id,
                customizations: orderModifiers);
            updateProductRequestItems.Add(childUpdateProductRequest);
        }

        if (extraItems is not null)
        {
            updateProductRequestItems.AddRange(extraItems);
        }

        return new UpdateProductRequest(
            orderId,
            comboBundleId,
            orderComboBundleId,
            quantity,
            SpecialInstructionsViewModel.Text,
            name: mealName,
            childProducts: updateProductRequestItems);
    }

    public IReadOnlyCollection<UpdateProductRequest> GetUpdateExtraComboBundleItemRequests()
    {
        var extraItemRequests = new List<UpdateProductRequest>();
        foreach (var comboBundleItem in _extraComboBundleInteractor
                     .GetExtraComboBundleItems()
                     .Where(item => item.SelectedItem is not null)
                     .Select(item => item.SelectedItem)
                     .ToList())
        {
            var customizations = comboBundleItem.SelectedModifiers
                ?.Select(m => new OrderProductModifier(m.Id, m.Name, m.Cost ?? 0d) {Quantity = 1});

            var childUpdateProductRequest = new UpdateProductRequest(
                string.Empty,
                comboBundleItem.Id,
                1,
                1,
                string.Empty,
                comboBundleItem.SelectedSizeId,
                customizations: customizations);
            extraItemRequests.Add(childUpdateProductRequest);
        }

        return extraItemRequests;
    }

    /// <summary>
    /// Converts the group's selected modifiers to order modifiers with quantity 1; a null cost
    /// becomes 0, so a modifier with no cost adds nothing to the price.
    /// </summary>
    private IReadOnlyCollection<OrderProductModifier> BuildOrderProductModifiers(
        TacosProductGroupObservableCollection productGroup,
        bool checkDefaultCustomization = false)
    {
        return productGroup.GetSelectedModifiers(checkDefaultCustomization)
            .Select(modifierItem =>
                new OrderProductModifier(modifierItem.Id, modifierItem.Title, modifierItem.Cost ?? 0d) {Quantity = 1}).ToList();
    }

    /// <summary>
    /// Nutrition needs only modifier ids; the selection is read with the default argument of
    /// `GetSelectedModifiers`.
    /// </summary>
    private List<NutritionModifier> BuildNutritionModifiers(TacosProductGroupObservableCollection productGroup)
    {
        return productGroup.GetSelectedModifiers()
            .Select(modifierItem =>
                new NutritionModifier
                {
                    ModifierId = modifierItem.Id
                })
            .ToList();
    }

    /// <summary>
    /// Tracking runs before navigation so the event records the totals shown on this screen.
    /// </summary>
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

    private void NavigateBack()
    {
        _mitenexMenuNavigationService.NavigateBack(this);
    }

    /// <summary>
    /// Leaves without a prompt when nothing is selected. Otherwise the flyout's answer decides, and
    /// no navigation happens once the lifecycle token is cancelled.
    /// </summary>
    private async Task ConfirmBackNavigationAsync()
    {
        await _operationFactory
            .Create(this)
            .WithLoadingNotification()
            .WithExpressionAsync(async _ =>
                !Items.IsAnyItemSelected() || await _userInteractionService.ShowConfirmationFlyoutAsync(
                    Strings.ConfirmCustomizedProductLeaving_Title,
                    Strings.ConfirmCustomizedProductLeaving_Subtitle,
                    Strings.ConfirmCustomizedProductLeaving_Confirm,
                    Strings.ConfirmCustomizedProductLeaving_Cancel))
            .OnSuccess(result =>
            {
                // The cancellation check stops a late confirmation from navigating after the view
                // model has been deactivated.
                if (result && !LifecycleCancellationToken.IsCancellationRequested)
                {
                    NavigateBack();
                }
            })
            .ExecuteAsync();
    }

    /// <summary>
    /// Validation runs first; a failure only scrolls to the invalid section and sends nothing.
    /// </summary>
    private async Task AddToCartAsync()
    {
        // `itemIndex` is meaningful only when validation fails.
        var isValid = Items.Validate(out var itemIndex);
        if (isValid)
        {
            // When renaming is allowed in default mode, the name dialog opens instead, and the add
            // happens later in `HandleResult` with the chosen name and destination.
            if (Mode == TacosMode.Default && IsRenamingAllowed)
            {
                _mitenexMenuNavigationService.ShowMealNameDialog(this);
            }
            else
            {
                await AddOrUpdateProductToBasketAsync(CustomName, NameMealResultNavigateToWelcomeSuccess);
            }
        }
        else
        {
            ScrollToSectionInteraction.RaiseRequested(itemIndex);
        }
    }

    #endregion

    /// <summary>
    /// After confirmation it resets the group customizations, resets the extra combo if it is
    /// active, and clears the special instructions. The bundle is not reloaded, so the sizes and
    /// the extra-combo activation stay as they are.
    /// </summary>
    private async Task ResetCustomizationAsync()
    {
        await _operationFactory
            .Create(this)
            .WithLoadingNotification()
            .WithExpressionAsync(_ =>
                _userInteractionService.ShowConfirmationFlyoutAsync(
                    Strings.ResetProductDetails_Title,
                    Strings.ResetProductDetails_Subtitle,
                    Strings.ResetProductDetails_Reset,
                    Strings.ResetProductDetails_Cancel))
            .OnSuccess(result =>
            {
                if (result)
                {
                    Items.ResetCustomization();
                    if (IsExtraComboBundleActive)
                    {
                        _extraComboBundleInteractor.ResetToDefault();
                    }
                    SpecialInstructionsViewModel.Text = string.Empty;
                    CalculateTotalCostCalories();
                }
            })
            .ExecuteAsync();
    }

    #region When something was changed

    /// <summary>
    /// Total is the bundle price plus each group's cost and calories, plus the selected extra-combo
    /// products while that combo is active. Example: a price of 8.5, two groups of (1.0, 300), and
    /// one extra product costing 2.0 with no calories give a price of 12.5 and 600 calories.
    /// </summary>
    private void CalculateTotalCostCalories()
    {
        double totalCost = 0;
        double totalCalories = 0;
        // The bundle price adds cost but no calories; it is whatever the last applied bundle with
        // a price set.
        totalCost += ComboBundleCost;

        foreach (var productGroup in Items.ProductGroups)
        {
            var (cost, calories) = productGroup.CalculateCostCalories();
            totalCost += cost;
            totalCalories += calories;
        }

        // Extra-combo rows count only while the combo is active, even if its group still holds
        // selections.
        if (IsExtraComboBundleActive)
        {
            var comboGroup = Items.GetComboGroup(_extraComboBundleId);

            if (comboGroup is not null)
            {
                foreach (var comboItemViewModel in comboGroup.Items)
                {
                    comboItemViewModel.ProductItems.Where(item => item.IsSelected).Select(item => new
                    {
                        item.Cost,
                        item.Calories
                    }).ToList().ForEach(comboItemValues =>
                    {
                        var (comboItemCost, comboItemCalories) = GetCostCaloriesValues(comboItemValues.Cost, comboItemValues.Calories);
                        totalCalories += comboItemCalories;
                        totalCost += comboItemCost;
                    });
                }
            }
        }

        ProductDetailsBar.TotalCalories = totalCalories;
        ProductDetailsBar.TotalPrice = totalCost;
    }

    /// <summary>
    /// Treats a missing price or missing calories as 0, so an unpriced product adds nothing to the
    /// totals.
    /// </summary>
    private (double cost, double calories) GetCostCaloriesValues(double? price, double? calories)
    {
        double cost = 0;
        double value = 0;
        if (price.HasValue)
        {
            cost = price.Value;
        }
        if (calories.HasValue)
        {
            value = calories.Value;
        }

        return (cost, value);
    }

    #endregion

    #region Order Review

    private void NavigateToOrderReview()
    {
        var parameters = new OrderReviewParameters();
        _orderingNavigationService.NavigateToOrderReview(this, parameters);
    }

    #endregion

    #region Nutrition Information

    /// <summary>
    /// With the extra combo active, the children come from the same request that add-to-cart would
    /// send, mapped to product, size and modifier ids under the extra-combo id. Otherwise each
    /// product group becomes a child under the category id with no size.
    /// </summary>
    private void NavigateToNutritionInformation()
    {
        NutritionInformationParameters parameters = null;
        if (IsExtraComboBundleActive)
        {
            // Extra-combo children are appended after the product-group children, so nutrition
            // lists them in the same order as the cart request.
            var extraComboBundleItems = GetAddExtraComboBundleItemRequests();
            var extraComboItems = CreateAddProductRequest(
                    _orderId,
                    _currentComboBundleId,
                    1,
                    string.Empty,
                    SpecialInstructionsViewModel.Text,
                    Items.ProductGroups,
                    extraComboBundleItems)
                .ChildProducts.Select(i => new NutritionInformationParameters(
                    i.ProductId,
                    i.SizeId,
                    i.Customizations.Select(m => new NutritionModifier {ModifierId = m.ModifierId}).ToList()))
                .ToList();

            parameters = new NutritionInformationParameters(_extraComboBundleId, null, childProducts: extraComboItems);
        }
        else
        {
            // Here the children carry no size id, unlike the extra-combo path, which passes each
            // child's first size or selected size.
            var childProducts = Items?.ProductGroups?.Select(i =>
                    new NutritionInformationParameters(i.Product.Id, null, modifiers: BuildNutritionModifiers(i)))
                .ToList();

            parameters = new NutritionInformationParameters(Category.Id, null, childProducts: childProducts);
        }

        _mitenexMenuNavigationService.NavigateToNutritionInformation(this, parameters);
    }

    #endregion

    #region Handle Result

    /// <summary>
    /// Ignores every result that is not Ok. It dispatches on the result type: a meal name triggers
    /// the add, a product choice applies a copied customization, and anything else goes to the
    /// extra-combo interactor.
    /// </summary>
    public async void HandleResult(ResultCode resultCode, Result result)
    {
        if (resultCode != ResultCode.Ok)
        {
            return;
        }

        switch (result)
        {
            // Each flag starts its own add with its own navigation callback; the meal name from
            // the dialog replaces `CustomName` as the line name.
            case NameMealResult nameMealResult:
            {
                if (nameMealResult.NavigateToCart)
                {
                    await AddOrUpdateProductToBasketAsync(nameMealResult.MealName, NameMealResultNavigateToCartSuccess);
                }

                if (nameMealResult.NavigateToWelcome)
                {
                    await AddOrUpdateProductToBasketAsync(nameMealResult.MealName, NameMealResultNavigateToWelcomeSuccess);
                }

                break;
            }
            // Relies on `SelectedProductGroup` having been set by `CopyProduct` before the picker
            // opened.
            case SelectProductResult selectProductResult:
                ApplyProductCustomizationCopy(SelectedProductGroup, selectProductResult.SelectedProductId);
                break;
            // Results from screens the interactor opened, such as combo product lists, are handed
            // back to it.
            default:
                _extraComboBundleInteractor.HandleResult(resultCode, result);
                break;
        }
    }

    #endregion

    #region Track

    /// <summary>
    /// Reports the groups, the bar's current total and the extra-combo state. It is called only
    /// from the success callbacks after an add or update.
    /// </summary>
    private void TrackAddToCart()
    {
        AppAnalytics.Instance.TrackAddToCart(
            Items?.ProductGroups,
            ProductDetailsBar.TotalPrice,
            Items,
            _extraComboBundleInteractor,
            IsExtraComboBundleActive,
            IsSuggestedSell);
    }

    #endregion

    #region Special instructions

    /// <summary>
    /// The special instructions row is added only when the bundle supports it; its text lives in
    /// `SpecialInstructionsViewModel` across rebuilds.
    /// </summary>
    private void AddSpecialInstructionsIfNeeded(ComboBundle bundle)
    {
        if (bundle.SupportsSpecialInstructions)
        {
            Items.AddSpecialInstructions(AddSpecialInstructionsGroupHeaderViewModel.Create());
        }
    }

    #endregion

    #region Additional Info

    /// <summary>
    /// Called only on the first bundle load. A null extensions map is skipped, and the alert is
    /// fire-and-forget, so loading continues without waiting for the user.
    /// </summary>
    private void ShowPromotionIfNeeded(IDictionary<string, string> extensions)
    {
        if (extensions == null)
        {
            return;
        }

        if (extensions.TryGetProductPromotionType(out var productPromotionType) &&
            productPromotionType == ProductPromotionType.EllatecMonday)
        {
            _userInteractionService.ShowAlertFlyoutAsync(
                    Strings.EllatecMondayDiscount_Title,
                    Strings.EllatecMondayDiscount_Description,
                    Strings.EllatecMondayDiscount_Button)
                .FireAndForget();
        }
    }

    #endregion
}
