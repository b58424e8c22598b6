/*
 * Shows one menu product for a restaurant and turns the user's choices into an order line or a
 * favorite. InitializeAsync loads the product and pushes it into a one-item replay subject. A
 * shared Rx pipeline fans it out into sizes, additions and ingredients, maps each branch off the
 * UI thread and applies it on the dispatcher scheduler. Once all three branches have delivered,
 * the derived calories, cost, allergens and favorite state are recomputed. Commands and results
 * returned from the customization and all-additions screens change the selection, and each change
 * recomputes the same derived values. Apply adds the product to the order, or updates an existing
 * line in update mode.
 */
using WelneRo.ZalnoRel.Application.Services.Menu.Mappers;
using WelneRo.ZalnoRel.Common.Utils;
using WelneRo.ZalnoRel.Application.Utils;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Domain.FavoriteProduct;
using WelneRo.ZalnoRel.Application.Domain.NutritionFacts;
using WelneRo.ZalnoRel.Application.Services.Britefen;
using WelneRo.ZalnoRel.Application.Services.Concurrency;
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Application.Services.Menu;
using WelneRo.ZalnoRel.Application.Services.Order;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models;
using WelneRo.ZalnoRel.Presentation.Extensions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails.AllAdditions;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails.Boosts;
using Microsoft.Extensions.Logging;
using DomainFavoriteProduct = WelneRo.ZalnoRel.Application.Domain.FavoriteProduct.FavoriteProduct;
using Product = WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models.Product;
using DomainOption = WelneRo.ZalnoRel.Application.Domain.FavoriteProduct.Option;
using ResourceStrings = WelneRo.ZalnoRel.Common.Resources.Strings;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails
{
    /// <summary>
    /// View model behind the product details screen; takes its inputs as ProductDetailsParameters
    /// and receives results from the screens it opens through HandleResult.
    /// </summary>
    public class ProductDetailsViewModel : LifecycleViewModel<ProductDetailsParameters>,
                                           ILifecycleViewModelWithResultHandler,
                                           IViewModelWithLoadingStatus
    {
        /// <summary>
        /// Holds every Rx subscription made in InitializeDataRefreshing, so they can be released
        /// together with this view model.
        /// </summary>
        private readonly DisposableCollection _disposables = new DisposableCollection();
        private readonly AppAnalytics _appAnalytics = AppAnalytics.Instance;
        private readonly INavigationService _navigationService;
        private readonly IMenuService _menuService;
        private readonly IOperationFactory _operationFactory;
        private readonly IOrderService _orderService;
        private readonly IInAppNotificationService _inAppNotificationService;
        private readonly IMainMediator _mainMediator;
        private readonly IFavoriteProductsService _favoriteProductsService;
        private readonly IUserService _userService;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IBritefenService _britefenService;

        /// <summary>
        /// Set from the navigation parameters in InitializeAsync; _restaurantId is reused for
        /// analytics and for the all-additions screen.
        /// </summary>
        private long _productId;
        private long _restaurantId;
        /// <summary>
        /// Order line being edited; UpdateProductInOrderOperationAsync reads its Value, so it must
        /// be set whenever DisplayMode is Update.
        /// </summary>
        private long? _orderProductId;
        /// <summary>
        /// Token source for the navigation that follows a successful update.
        /// CancelAutomaticNavigation swaps it for a fresh one and cancels the old one.
        /// </summary>
        private CancellationTokenSource _navigateBackCancellationTokenSource = new CancellationTokenSource();
        /// <summary>
        /// Token source whose token InitializeAsync passes to the data load. CancelDataLoading
        /// swaps it in the same way as the navigation source.
        /// </summary>
        private CancellationTokenSource _dataLoadingCancellationTokenSource = new CancellationTokenSource();
        /// <summary>
        /// Null until the user's restrictions arrive. It is passed to the customization and
        /// all-additions screens and used to compute Allergens.
        /// </summary>
        private IList<string> _userDietaryRestrictions;
        private bool _isFavorite;
        /// <summary>
        /// Set when the screen was opened as a suggested extra. It is sent as IsUpsell and makes a
        /// successful add go back one screen instead of to the menu.
        /// </summary>
        private bool _isSuggestedSell;

        /// <summary>
        /// Raised by ApplyProductAsync when a category of additions fails its own validation, so
        /// the view can tell the user.
        /// </summary>
        public Interaction ApplyProductFailedInteraction { get; } = new Interaction();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Read-only view of _dietaryRestrictionsChange, handed to addition and customization item
        /// view models so they can follow restriction updates that arrive after they are built.
        /// </summary>
        private IObservable<IEnumerable<string>> _dietaryRestrictionsObservable;
        /// <summary>
        /// A replay buffer of one keeps the latest product for any subscription that attaches after
        /// it was pushed, such as those scheduled on the task pool. Only the most recent product is
        /// kept.
        /// </summary>
        private readonly ISubject<ProductDetailsInfo> _productChange = new ReplaySubject<ProductDetailsInfo>(1);
        private readonly ISubject<IEnumerable<string>> _dietaryRestrictionsChange
            = new ReplaySubject<IEnumerable<string>>(1);

        /// <summary>
        /// Only stores the services, sets up the collections and wires the Rx pipeline. No data is
        /// loaded until InitializeAsync runs.
        /// </summary>
        public ProductDetailsViewModel(
            INavigationService navigationService,
            IMenuService menuService,
            IOperationFactory operationFactory,
            IOrderService orderService,
            IInAppNotificationService inAppNotificationService,
            IMainMediator mainMediator,
            IFavoriteProductsService favoriteProductsService,
            IUserService userService,
            ISchedulerProvider schedulerProvider,
            IBritefenService britefenService)
        {
            _navigationService = navigationService;
            _menuService = menuService;
            _operationFactory = operationFactory;
            _orderService = orderService;
            _inAppNotificationService = inAppNotificationService;
            _mainMediator = mainMediator;
            _favoriteProductsService = favoriteProductsService;
            _userService = userService;
            _schedulerProvider = schedulerProvider;
            _britefenService = britefenService;

            // Starts empty so Replacements.Any() and Add work before any customization exists.
            Replacements = new Dictionary<string, string>();

            IngredientCustomizationsList = new ObservableCollection<IngredientCustomizationItemViewModel>();
            // Any change to the customization list raises the derived text and flag properties
            // through IngredientCustomizations_Changed.
            IngredientCustomizationsList.CollectionChangedWeakSubscribe(IngredientCustomizations_Changed);

            IngredientsList = new List<IngredientItemViewModel>();
            AdditionCategories = new List<ProductAdditionCategoryItemViewModel>();

            // Until allergens are computed, the screen treats the product as having no allergen
            // conflicts.
            WithoutAllergens = true;
            _dietaryRestrictionsObservable  = _dietaryRestrictionsChange.AsObservable();

            // Runs last, after the collections and the restrictions observable exist, because the
            // pipeline's handlers use them.
            InitializeDataRefreshing();
        }

        /// <summary>
        /// A size picked by the user goes through the refreshing variant, so cost, calories,
        /// allergens and favorite state follow the new size.
        /// </summary>
        public Command<ProductSizeItemViewModel> SetSelectedProductSizeCommand =>
            CommandProvider.Get<ProductSizeItemViewModel>(SetupSelectedProductSizeAndRefresh);

        public Command ApplyProductCommand =>
            CommandProvider.GetForAsync(ApplyProductAsync);

        public Command CustomizeProductCommand =>
            CommandProvider.Get(NavigateToProductCustomization);

        public Command<IProductAdditionItem> SelectAdditionCommand =>
            CommandProvider.Get<IProductAdditionItem>(SelectAddition);

        public Command ToggleFavoriteCommand =>
            CommandProvider.GetForAsync(ToggleFavoriteProductAsync);

        public Command<ProductAdditionCategoryItemViewModel> ShowAllAdditionsCommand =>
            CommandProvider.Get<ProductAdditionCategoryItemViewModel>(ShowAllAdditions);

        public Command CancelAutomaticNavigationCommand =>
            CommandProvider.Get(CancelAutomaticNavigation);

        public Command CancelDataLoadingCommand =>
            CommandProvider.Get(CancelDataLoading);

        /// <summary>
        /// Chooses whether ApplyProductAsync adds a new order line or updates the line in
        /// _orderProductId.
        /// </summary>
        private ProductDetailsDisplayMode _displayMode;
        public ProductDetailsDisplayMode DisplayMode
        {
            get => _displayMode;
            private set
            {
                if (_displayMode == value)
                {
                    return;
                }

                _displayMode = value;
                RaisePropertyChanged(nameof(DisplayMode));
            }
        }

        private Product _product;
        /// <summary>
        /// Setting a new product raises the commands and every property derived from it, so
        /// bindings read them again. Description and the Is...Available getters dereference
        /// Product, so they are only meaningful once it is set.
        /// </summary>
        private Product Product
        {
            get => _product;
            set
            {
                if (Equals(_product, value))
                {
                    return;
                }

                _product = value;

                RaisePropertyChanged(nameof(SetSelectedProductSizeCommand));
                RaisePropertyChanged(nameof(CustomizeProductCommand));
                RaisePropertyChanged(nameof(SelectAdditionCommand));
                RaisePropertyChanged(nameof(ShowAllAdditionsCommand));
                RaisePropertyChanged(nameof(Description));
                RaisePropertyChanged(nameof(IsFavoritingAvailable));
                RaisePropertyChanged(nameof(IsIngredientsAvailable));
                RaisePropertyChanged(nameof(IsProductCustomizationAvailable));
                RaisePropertyChanged(nameof(Product));
            }
        }

        private List<IngredientItemViewModel> _ingredients;
        public List<IngredientItemViewModel> IngredientsList
        {
            get => _ingredients;
            private set
            {
                if (Equals(IngredientsList, value))
                {
                    return;
                }

                _ingredients = value;
                RaisePropertyChanged(nameof(IngredientsDescription));
                RaisePropertyChanged(nameof(IngredientsList));
            }
        }

        public ObservableCollection<IngredientCustomizationItemViewModel> IngredientCustomizationsList { get; }

        private Dictionary<string, string> _replacements;
        /// <summary>
        /// Maps an ingredient id to the id of the replacement chosen for it. Add and Clear on the
        /// existing dictionary bypass this setter and raise nothing; only assigning a different
        /// dictionary notifies.
        /// </summary>
        private Dictionary<string, string> Replacements
        {
            get => _replacements;
            set
            {
                if (Equals(Replacements, value))
                {
                    return;
                }

                _replacements = value;

                RaisePropertyChanged(nameof(CustomizeProductCommand));
                RaisePropertyChanged(nameof(Replacements));
            }
        }

        private List<ProductSizeItemViewModel> _productSizeItems;
        public List<ProductSizeItemViewModel> ProductSizeItems
        {
            get => _productSizeItems;
            private set
            {
                if (Equals(ProductSizeItems, value))
                {
                    return;
                }

                _productSizeItems = value;

                RaisePropertyChanged(nameof(IsProductSizeSelectionAvailable));
                RaisePropertyChanged(nameof(SetSelectedProductSizeCommand));
                RaisePropertyChanged(nameof(SelectAdditionCommand));
                RaisePropertyChanged(nameof(ProductSizeItems));
            }
        }

        private List<ProductAdditionCategoryItemViewModel> _productAdditionItems;
        public List<ProductAdditionCategoryItemViewModel> AdditionCategories
        {
            get => _productAdditionItems;
            private set
            {
                if (Equals(AdditionCategories, value))
                {
                    return;
                }

                _productAdditionItems = value;

                RaisePropertyChanged(nameof(SetSelectedProductSizeCommand));
                RaisePropertyChanged(nameof(SelectAdditionCommand));
                RaisePropertyChanged(nameof(ShowAllAdditionsCommand));
                RaisePropertyChanged(nameof(AdditionCategories));
            }
        }

        private string _dietaryHighlights;
        public string DietaryHighlights
        {
            get => _dietaryHighlights;
            private set
            {
                if (string.Equals(_dietaryHighlights, value, StringComparison.Ordinal))
                {
                    return;
                }

                _dietaryHighlights = value;
                RaisePropertyChanged(nameof(DietaryHighlights));
            }
        }

        private ProductSizeItemViewModel _selectedProductSize;
        /// <summary>
        /// A size is marked selected through its own IsSelected flag as well as here.
        /// SetupSelectedProductSize keeps the two in step.
        /// </summary>
        private ProductSizeItemViewModel SelectedProductSize
        {
            get => _selectedProductSize;
            set
            {
                if (Equals(_selectedProductSize, value))
                {
                    return;
                }

                _selectedProductSize = value;
                RaisePropertyChanged(nameof(SetSelectedProductSizeCommand));
                RaisePropertyChanged(nameof(SelectAdditionCommand));
                RaisePropertyChanged(nameof(SelectedProductSize));
            }
        }

        private string _title;
        /// <summary>
        /// The accessibility descriptions embed the title, so they are raised with it.
        /// </summary>
        public string Title
        {
            get => _title;
            private set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged(nameof(ApplyButtonDescription));
                RaisePropertyChanged(nameof(DetailsDescription));
                RaisePropertyChanged(nameof(IsFavoriteDescription));
                RaisePropertyChanged(nameof(Title));
            }
        }

        private string _imageUrl;
        public string ImageUrl
        {
            get => _imageUrl;
            private set
            {
                if (string.Equals(_imageUrl, value, StringComparison.Ordinal))
                {
                    return;
                }

                _imageUrl = value;
                RaisePropertyChanged(nameof(ImageUrl));
            }
        }

        private string _calories;
        public string Calories
        {
            get => _calories;
            private set
            {
                if (string.Equals(_calories, value, StringComparison.Ordinal))
                {
                    return;
                }

                _calories = value;
                RaisePropertyChanged(nameof(DetailsDescription));
                RaisePropertyChanged(nameof(Calories));
            }
        }

        private bool _hasCalories;
        public bool HasCalories
        {
            get => _hasCalories;
            private set
            {
                if (_hasCalories == value)
                {
                    return;
                }

                _hasCalories = value;
                RaisePropertyChanged(nameof(HasCalories));
            }
        }

        private string _cost;
        public string Cost
        {
            get => _cost;
            private set
            {
                if (string.Equals(_cost, value, StringComparison.Ordinal))
                {
                    return;
                }

                _cost = value;
                RaisePropertyChanged(nameof(DetailsDescription));
                RaisePropertyChanged(nameof(Cost));
            }
        }

        private string _allergens;
        public string Allergens
        {
            get => _allergens;
            private set
            {
                if (string.Equals(_allergens, value, StringComparison.Ordinal))
                {
                    return;
                }

                _allergens = value;
                RaisePropertyChanged(nameof(SetSelectedProductSizeCommand));
                RaisePropertyChanged(nameof(SelectAdditionCommand));
                RaisePropertyChanged(nameof(Allergens));
            }
        }

        private bool _withoutAllergens;
        /// <summary>
        /// Derived from Allergens in UpdateAllergens: true when no restriction of the user matches
        /// the product.
        /// </summary>
        public bool WithoutAllergens
        {
            get => _withoutAllergens;
            private set
            {
                if (_withoutAllergens == value)
                {
                    return;
                }

                _withoutAllergens = value;
                RaisePropertyChanged(nameof(WithoutAllergens));
            }
        }

        /// <summary>
        /// Throws if read before a product is set.
        /// </summary>
        public string Description => Product.Description;

        public bool IsFavorite
        {
            get => _isFavorite;
            private set
            {
                if (_isFavorite == value)
                {
                    return;
                }

                _isFavorite = value;
                RaisePropertyChanged(nameof(IsFavorite));
                RaisePropertyChanged(nameof(IsFavoriteDescription));
            }
        }

        private bool _productNotFound;
        public bool ProductNotFound
        {
            get => _productNotFound;
            private set
            {
                if (_productNotFound == value)
                {
                    return;
                }

                _productNotFound = value;
                RaisePropertyChanged(nameof(IsFavoritingAvailable));
                RaisePropertyChanged(nameof(ProductNotFound));
            }
        }

        private bool _isLoggedIn;
        public bool IsLoggedIn
        {
            get => _isLoggedIn;
            private set
            {
                if (_isLoggedIn == value)
                {
                    return;
                }

                _isLoggedIn = value;
                RaisePropertyChanged(nameof(IsFavoritingAvailable));
                RaisePropertyChanged(nameof(IsLoggedIn));
            }
        }

        /// <summary>
        /// Favoriting needs a loaded, available product and a signed-in user; guests get IsLoggedIn
        /// false in InitializeAsync.
        /// </summary>
        public bool IsFavoritingAvailable => Product != null && ProductNotFound == false && IsLoggedIn == true;

        private bool _isValid;
        public bool IsValid
        {
            get => _isValid;
            private set
            {
                if (_isValid == value)
                {
                    return;
                }

                _isValid = value;
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public string ApplyButtonDescription =>
            string.Format(ResourceStrings.Accessibility_ProductDetails_ApplyButton_Format_Text, Title);

        /// <summary>
        /// Comma-joined names without spaces. For example, two ingredients Bun and Cheese give
        /// "Bun,Cheese".
        /// </summary>
        public string IngredientsDescription =>
            string.Join(",", IngredientsList.Select(x => x.Name));

        public string ReplacedIngredientsDescription =>
            string.Join(",", IngredientCustomizationsList.Select(x => x.IngredientItemDescription));

        public string DetailsDescription =>
            string.Format(
                ResourceStrings.Accessibility_ProductDetails_Details_Container_Format_Text,
                Title, Calories, Cost);

        public string IsFavoriteDescription =>
            IsFavorite ?
            string.Format(ResourceStrings.Accessibility_Remove_Favorite_Product_Format_Text, Title) :
            string.Format(ResourceStrings.Accessibility_Add_Favorite_Product_Format_Text, Title);

        /// <summary>
        /// True when either ingredient collection of the product has at least one item; a null
        /// collection counts as empty.
        /// </summary>
        public bool IsIngredientsAvailable =>
            Product.Ingredients?.Count > 0 || Product.IngredientsList?.Count > 0;

        public bool IsProductCustomized =>
            IngredientCustomizationsList.Any();

        public string CustomizeProductButtonText =>
            !IsProductCustomized ?
            ResourceStrings.ProductDetails_Customize_Ingredients_Button :
            ResourceStrings.ProductDetails_Edit_Customization_Button;

        /// <summary>
        /// Customization is offered only if some ingredient has at least one replacement whose
        /// Availability is Available.
        /// </summary>
        public bool IsProductCustomizationAvailable =>
            IsIngredientsAvailable &&
            Product.Ingredients?.Any() == true &&
            Product.Ingredients.Any(item => item.Replacements.Count > 0 &&
                item.Replacements.Any(r => r.Availability.Available));

        /// <summary>
        /// Null or empty ProductSizeItems gives false, which makes price and calories come from the
        /// product instead of a size.
        /// </summary>
        public bool IsProductSizeSelectionAvailable => ProductSizeItems?.Count > 0;

        private NutritionalFacts _nutritionFacts;
        public NutritionalFacts NutritionFacts
        {
            get => _nutritionFacts;
            set
            {
                if (Equals(_nutritionFacts, value))
                {
                    return;
                }

                _nutritionFacts = value;
                RaisePropertyChanged(nameof(HasNutritionalFacts));
                RaisePropertyChanged(nameof(NutritionFacts));
            }
        }
        /// <summary>
        /// Facts that exist but carry Hidden are treated as absent.
        /// </summary>
        public bool HasNutritionalFacts => NutritionFacts != null && !NutritionFacts.Hidden;

        /// <summary>
        /// Builds the pipeline once. Do and Where sit before Publish().RefCount(), so general info
        /// is applied and availability checked once per product, however many branches subscribe.
        /// An unavailable product stops here, and none of the branches below run for it.
        /// </summary>
        private void InitializeDataRefreshing()
        {
            var mainScheduler = _schedulerProvider.Dispatcher;

            var productDetailsChange = _productChange
                .Do(SetupGeneralProductInfo)
                .Where(x => CheckAvailableProduct(x.Product))
                .Publish()
                .RefCount();

            // Loads the user's dietary restrictions for each available product. The subscription
            // has no handler, because the work is the side effects inside
            // LoadDietaryRestrictionsAsync.
            productDetailsChange
                .SubscribeOn(TaskPoolScheduler.Default)
                .SelectMany(LoadDietaryRestrictionsAsync)
                .ObserveOn(mainScheduler)
                .Subscribe()
                .DisposeWith(_disposables);

            // Each branch is shared with Publish().RefCount(), so its Select runs once per product
            // for both its own subscriber and the CombineLatest below. Without the sharing, a
            // second set of item view models would be built. SubscribeOn moves only the
            // subscription to the task pool; ObserveOn brings the results to the dispatcher before
            // any property is set.
            var sizesChange = productDetailsChange
                .SubscribeOn(TaskPoolScheduler.Default)
                .Select(info => new
                {
                    Sizes = MapSizes(info),
                    SelectedSizeId = info.SizeId
                })
                .Publish()
                .RefCount();

            // The size list is assigned before the preselection, because SetupSelectedSize
            // searches ProductSizeItems.
            sizesChange
                .ObserveOn(mainScheduler)
                .Subscribe(data =>
                {
                    SetupSizes(data.Sizes);
                    SetupSelectedSize(data.SelectedSizeId);
                })
                .DisposeWith(_disposables);

            var additionsChange = productDetailsChange
                .SubscribeOn(TaskPoolScheduler.Default)
                .Select(info => new
                {
                    Additions = MapAdditions(info),
                    PresetAdditions = info.SelectedAdditions
                })
                .Publish()
                .RefCount();

            // Categories must be in place before the preset additions are applied, since
            // SetupSelectedAdditions looks them up by id.
            additionsChange
                .ObserveOn(mainScheduler)
                .Subscribe(data =>
                {
                    SetupAdditions(data.Additions);
                    SetupSelectedAdditions(data.PresetAdditions);
                })
                .DisposeWith(_disposables);

            // The product travels with the mapped ingredients so SetupReplacements can match
            // presets against its Ingredients.
            var ingredientsChange = productDetailsChange
                .SubscribeOn(TaskPoolScheduler.Default)
                .Select(info => new
                {
                    Product = info.Product,
                    Ingredients = MapIngredients(info),
                    Replacements = info.Customizations
                })
                .Publish()
                .RefCount();

            // The display list comes from the product's IngredientsList, while replacements are
            // matched against its Ingredients collection.
            ingredientsChange
                .ObserveOn(mainScheduler)
                .Subscribe(data =>
                {
                    SetupIngredients(data.Ingredients);
                    SetupReplacements(data.Product.Ingredients, data.Replacements);
                })
                .DisposeWith(_disposables);

            // Wait until all subscriptions are finished, to get all data
            additionsChange.CombineLatest(
                    sizesChange,
                    ingredientsChange,
                    (additions, sizes, ingredients) => new
                    {
                        Sizes = sizes,
                        Additions = additions,
                        Ingredients = ingredients
                    })
                .ObserveOn(mainScheduler)
                .Subscribe(data =>
                {
                    // Runs after all three branches have delivered at least once, and again
                    // whenever any branch emits after that.
                    RefreshData();

                    // When sizes exist, selecting one already set the nutrition facts through
                    // SetupSelectedProductSize. Without sizes nothing has set them, so the
                    // product-level facts are applied here.
                    if (!data.Sizes.Sizes.Any())
                    {
                        SetupNutritionFacts();
                    }
                })
                .DisposeWith(_disposables);
        }

        /// <summary>
        /// Order matters: the login state and the header come first, and loading last. The title
        /// and image therefore show while the product loads, and IsFavoritingAvailable already
        /// knows the user.
        /// </summary>
        public override async Task InitializeAsync(ProductDetailsParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            // A guest user counts as not logged in, which hides favoriting.
            IsLoggedIn = !await _userService.IsGuestAsync();

            // Provisional values from the caller; SetupGeneralProductInfo overwrites both with the
            // loaded product's own values, null included.
            ImageUrl = parameters.ImageUrl;
            Title = parameters.Title;

            _productId = parameters.ProductId;
            _restaurantId = parameters.RestaurantId;
            _orderProductId = parameters.OrderProductId;
            _isSuggestedSell = parameters.IsSuggestedSell;
            DisplayMode = parameters.DisplayMode;

            // The token is captured before awaiting, so a CancelDataLoading that swaps the source
            // during the load still cancels this call.
            var cancellationToken = _dataLoadingCancellationTokenSource.Token;
            await LoadDataAsync(parameters, cancellationToken);
        }

        /// <summary>
        /// Wraps the load in an operation with a loading notification. The product reaches the
        /// pipeline only on success and only if the token was not cancelled, so a cancelled load
        /// leaves the screen without product data.
        /// </summary>
        private async Task LoadDataAsync(
            ProductDetailsParameters parameters,
            CancellationToken cancellationToken = default)
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(token => LoadProductDetailsAsync(parameters, token))
                .OnSuccessAsync((info, token) =>
                {
                    if (!token.IsCancellationRequested)
                    {
                        _productChange.OnNext(info);
                    }

                    return Task.CompletedTask;
                })
                .ExecuteAsync(cancellationToken);
        }

        /// <summary>
        /// Pairs the loaded product with the size, ingredient and addition presets from the
        /// parameters, so the pipeline can restore a previous selection.
        /// </summary>
        private async Task<ProductDetailsInfo> LoadProductDetailsAsync(
            ProductDetailsParameters parameters,
            CancellationToken cancellationToken = default)
        {
            var product = await _menuService.GetProductAsync(parameters.RestaurantId, parameters.ProductId);

            return new ProductDetailsInfo(
                product,
                parameters.SizeId,
                parameters.Ingredients,
                parameters.Additions);
        }

        /// <summary>
        /// Runs inside the pipeline for every pushed product, available or not. The image and title
        /// are set even for a missing product, so the header can still show something.
        /// </summary>
        private void SetupGeneralProductInfo(ProductDetailsInfo productDetailsInfo)
        {
            var item = productDetailsInfo.Product;
            ImageUrl = item?.Images?.ImageUrl;
            Title = item?.Name;

            // An unavailable product only flips ProductNotFound; Product keeps its previous value,
            // so the derived getters are not fed a product that cannot be ordered.
            if (!CheckAvailableProduct(item))
            {
                ProductNotFound = true;
                return;
            }

            Product = item;

            // Highlights are joined with commas and lower-cased with the invariant culture.
            DietaryHighlights = string.Join(",", Product?.DietaryHighlights)?.ToLowerInvariant();
        }

        /// <summary>
        /// Returns Unit so it can be used in SelectMany. Restrictions are pushed to the item view
        /// models and stored for allergen checks.
        /// </summary>
        private async Task<Unit> LoadDietaryRestrictionsAsync(ProductDetailsInfo info)
        {
            await _operationFactory.Create(this)
                .WithExpressionAsync(token => _userService.GetUserDietaryRestrictionsAsync())
                .OnSuccess(result =>
                {
                    _dietaryRestrictionsChange.OnNext(result);
                    SetupDietaryRestrictions(result);
                })
                .OnError<Exception>(error =>
                {
                })
                .ExecuteAsync();

            // The same value is emitted whether or not the load succeeded, so the pipeline moves
            // on either way.
            return Unit.Default;
        }

        /// <summary>
        /// Only available sizes become items. A null product or null sizes give an empty list,
        /// which later counts as no size selection.
        /// </summary>
        private IEnumerable<ProductSizeItemViewModel> MapSizes(ProductDetailsInfo info)
        {
            var sizeItemViewModels = new List<ProductSizeItemViewModel>();

            if (info.Product?.Sizes?.Any() == true)
            {
                sizeItemViewModels.AddRange(info.Product.Sizes
                    .Where(s => s.Availability.Available)
                    .Select(s => new ProductSizeItemViewModel(s)).ToList());
            }

            return sizeItemViewModels;
        }

        /// <summary>
        /// Only available categories are mapped. Each one gets AdditionCategoryChangedHandler as
        /// its change callback, so its changes re-run ValidateProduct.
        /// </summary>
        private IEnumerable<ProductAdditionCategoryItemViewModel> MapAdditions(ProductDetailsInfo info)
        {
            var categories = info.Product?.Additions;
            var productAdditionsViewModel = new List<ProductAdditionCategoryItemViewModel>();

            if (categories != null && categories.Any())
            {
                productAdditionsViewModel = categories
                    .Where(a => a.Availability.Available)
                    .Select(additionCategory =>
                        ProductAdditionCategoryItemViewModel.CreateFromAdditionCategory(additionCategory, AdditionCategoryChangedHandler, _dietaryRestrictionsObservable)).ToList();
            }

            return productAdditionsViewModel;
        }

        /// <summary>
        /// A null or empty IngredientsList gives an empty list, never null, so SetupIngredients can
        /// call ToList on it.
        /// </summary>
        private IEnumerable<IngredientItemViewModel> MapIngredients(ProductDetailsInfo info)
        {
            var ingredientsList = info.Product?.IngredientsList?.ToList();

            var ingredients = new List<IngredientItemViewModel>();
            if (ingredientsList != null && ingredientsList.Any())
            {
                ingredients = ingredientsList.Select(x => new IngredientItemViewModel(x)).ToList();
            }

            return ingredients;
        }

        /// <summary>
        /// Builds one customization per ingredient that has an entry in replacements; ingredients
        /// without an entry add nothing.
        /// </summary>
        private IEnumerable<IngredientCustomizationItemViewModel> MapCustomizations(
            IEnumerable<Ingredient> ingredients,
            IDictionary<string, string> replacements)
        {
            var ingredientsCustomizations = new List<IngredientCustomizationItemViewModel>();

            if (ingredients != null && ingredients.Any())
            {
                foreach (var ingredient in ingredients)
                {
                    // The replacement id stored for the ingredient selects the matching
                    // replacement among that ingredient's own replacements. FirstOrDefault yields
                    // null if none has that id.
                    if (replacements.TryGetValue(ingredient.Id, out var replacementId))
                    {
                        var customization = new IngredientCustomizationItemViewModel(
                            ingredient.Replacements.FirstOrDefault(item => item.Id.Equals(replacementId)),
                            ingredient,
                            _dietaryRestrictionsObservable);

                        ingredientsCustomizations.Add(customization);
                    }
                }
            }

            return ingredientsCustomizations;
        }

        /// <summary>
        /// Stores a list copy for allergen checks and forwards the sequence to every item view
        /// model listening on the observable.
        /// </summary>
        private void SetupDietaryRestrictions(IEnumerable<string> dietaryRestrictions)
        {
            _userDietaryRestrictions = dietaryRestrictions?.ToList();
            _dietaryRestrictionsChange.OnNext(dietaryRestrictions);
        }

        private void SetupSizes(IEnumerable<ProductSizeItemViewModel> sizes)
        {
            ProductSizeItems = sizes.ToList();
        }

        private void SetupAdditions(IEnumerable<ProductAdditionCategoryItemViewModel> sizes)
        {
            AdditionCategories = sizes.ToList();
        }

        private void SetupIngredients(IEnumerable<IngredientItemViewModel> ingredients)
        {
            IngredientsList = ingredients.ToList();
        }

        /// <summary>
        /// Clears and refills the existing collection instead of replacing it, so the weak
        /// CollectionChanged subscription from the constructor keeps working.
        /// </summary>
        private void SetupCustomizations(IEnumerable<IngredientCustomizationItemViewModel> customizations)
        {
            IngredientCustomizationsList.Clear();
            IngredientCustomizationsList.AddRange(customizations);
        }

        /// <summary>
        /// Falls back in three steps: the preset id, then the size flagged as default, then the
        /// first size. For example, a preset id absent from the list selects the default size. An
        /// empty list selects nothing.
        /// </summary>
        private void SetupSelectedSize(string selectedSizeId)
        {
            var sizeItem = ProductSizeItems?.FirstOrDefault(s => s.Id == selectedSizeId) ??
                           ProductSizeItems?.FirstOrDefault(s => s.DefaultProperty) ??
                           ProductSizeItems?.FirstOrDefault();

            if (sizeItem != null)
            {
                SetupSelectedProductSize(sizeItem);
            }
        }

        private void SetupSelectedProductSizeAndRefresh(ProductSizeItemViewModel productSizeItem)
        {
            SetupSelectedProductSize(productSizeItem, true);
        }

        /// <summary>
        /// Moves the selection flag from the old item to the new one. forceRefresh is set only on
        /// the user path; on the loading path RefreshData comes from the CombineLatest subscriber.
        /// </summary>
        private void SetupSelectedProductSize(ProductSizeItemViewModel productSizeItem, bool forceRefresh = false)
        {
            // Choosing the size already selected returns early, so neither the refresh nor the
            // nutrition facts are redone.
            if (SelectedProductSize?.Id == productSizeItem.Id)
            {
                // Nothing to update
                return;
            }

            if (SelectedProductSize != null)
            {
                SelectedProductSize.IsSelected = false;
            }

            productSizeItem.IsSelected = true;
            SelectedProductSize = productSizeItem;

            if (forceRefresh)
            {
                RefreshData();
            }

            // Nutrition facts depend on the size, so they are recomputed after every change of
            // selection.
            SetupNutritionFacts();
        }

        /// <summary>
        /// Marks each boost whose id is in presetAdditions as selected, optionally limited to one
        /// category. presetAdditions must not be null, since Contains is called on it.
        /// </summary>
        private void SetupSelectedAdditions(IEnumerable<string> presetAdditions, long? filterCategoryId = null)
        {
            var boosts = GetBoosts(filterCategoryId);
            foreach (var addition in boosts)
            {
                if (presetAdditions.Contains(addition.Id))
                {
                    addition.IsSelected = true;

                    var category = AdditionCategories.FirstOrDefault(x => x.Id == addition.CategoryId);

                    // If the category reports more selected items than MaxCount, all boosts of
                    // that category are cleared and only the current one stays. For example, with
                    // MaxCount 1 and presets A then B in one category: A is selected, B pushes the
                    // count to 2, and only B remains. A missing category makes the lifted
                    // comparison false.
                    if (category?.SelectedItemsCount > category?.MaxCount)
                    {
                        boosts
                            .Where(a => a.CategoryId == addition.CategoryId)
                            .ToList().ForEach(item =>
                            {
                                item.IsSelected = false;
                            });

                        addition.IsSelected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Only available ingredients take a preset. For each, the first replacement whose id
        /// appears in presetOptions is recorded in Replacements, and the customization list is
        /// rebuilt from the full map. Null presets are treated as none.
        /// </summary>
        private void SetupReplacements(IEnumerable<Ingredient> ingredients, IEnumerable<string> presetOptions)
        {
            var options = presetOptions?.ToList() ?? new List<string>();

            foreach (var ingredient in ingredients.Where(ingr => ingr.Availability.Available))
            {
                var replacement = ingredient.Replacements.FirstOrDefault(rpl => options.Contains(rpl.Id));

                if (replacement != null)
                {
                    Replacements.Add(ingredient.Id, replacement.Id);
                }
            }

            var customizations = MapCustomizations(ingredients, Replacements);

            SetupCustomizations(customizations);
        }

        /// <summary>
        /// Does nothing before a product is set. Otherwise it uses the selected size's facts when
        /// that size is among the available sizes, and the product's facts when it is not, with the
        /// product's HideNutritionalFacts flag in both cases.
        /// </summary>
        private void SetupNutritionFacts()
        {
            if (Product == null)
            {
                return;
            }

            // The match lambda reads SelectedProductSize.Id, so it runs only if the product has
            // available sizes, and in that case a size is expected to be selected.
            var size = Product.Sizes?.Where(s => s.Availability.Available).FirstOrDefault(s => s.Id == SelectedProductSize.Id);

            NutritionFacts = size == null ?
                NutritionFactsMapper.GetProductNutritionalFacts(Product, Product.HideNutritionalFacts) :
                NutritionFactsMapper.GetSizeNutritionalFacts(size, Product.HideNutritionalFacts);
        }

        /// <summary>
        /// Recomputes everything that depends on the current size, boosts and customizations:
        /// favorite identity, calories, cost and allergens.
        /// </summary>
        private void RefreshData()
        {
            CheckIfFavorite();
            UpdateCalories();
            UpdateCost();
            UpdateAllergens();
        }

        /// <summary>
        /// These properties are computed from the customization list and have no setter of their
        /// own to raise them.
        /// </summary>
        private void IngredientCustomizations_Changed(object sender, NotifyCollectionChangedEventArgs e)
        {
            RaisePropertyChanged(nameof(IngredientsDescription));
            RaisePropertyChanged(nameof(IsProductCustomized));
            RaisePropertyChanged(nameof(CustomizeProductButtonText));
            RaisePropertyChanged(nameof(ReplacedIngredientsDescription));
        }

        /// <summary>
        /// Validation runs first so IsValid is current. An invalid selection raises
        /// ApplyProductFailedInteraction instead of calling the order service. With no product
        /// loaded, nothing happens.
        /// </summary>
        private async Task ApplyProductAsync()
        {
            ValidateProduct();

            if (Product == null)
            {
                return;
            }

            if (!IsValid)
            {
                ApplyProductFailedInteraction.RaiseRequested();
                return;
            }

            if (DisplayMode == ProductDetailsDisplayMode.Update)
            {
                await UpdateProductInOrderOperationAsync();
                return;
            }

            await AddProductToOrderOperationAsync();
        }

        /// <summary>
        /// Sends one unit with the selected size, the replaced ingredients, the selected boosts and
        /// the upsell flag. Any follow-up happens in AddToBasketSuccess.
        /// </summary>
        private async Task AddProductToOrderOperationAsync()
        {
            EngageAddUpdateBriteFenEvent(true);
            var product = new AddUpdateProduct
            {
                ProductId = Product.Id,
                Quantity = 1,
                Size = SelectedProductSize?.Id,
                Customizations = GetIngredientBaseOptions(),
                Additions = GetBoostBaseOptions(),
                IsUpsell = _isSuggestedSell
            };

            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => _orderService.AddToOrderAsync(product))
                .OnSuccess(AddToBasketSuccess)
                .ExecuteAsync();
        }

        private void EngageAddUpdateBriteFenEvent(bool isAddClicked)
        {
            var data = new Dictionary<string, object>
            {
                { "productId", Product.Id },
                { "productName", Product.Name }
            };
        }

        /// <summary>
        /// A null order model means nothing is tracked, announced or navigated.
        /// </summary>
        private void AddToBasketSuccess(OrderModel orderModel)
        {
            if (orderModel == null)
            {
                return;
            }

            // Analytics strings are joined with semicolons; each edit reads as "replaced name ->
            // ingredient name". For example, two selected boosts X and Y give "X;Y".
            var boostsOrder = string.Join(";", GetBoosts().Where(item => item.IsSelected).Select(b => b.Name));
            var ingredientsEdit = string.Join(
                ";",
                IngredientCustomizationsList.Where(i => i.IsReplaced).Select(c => $"{c.ReplacedIngredient.Name} -> {c.Ingredient.Name}"));

            _appAnalytics.TrackAddToCart(
                Product,
                GetCost(),
                SelectedProductSize?.DisplayName,
                ingredientsEdit,
                boostsOrder,
                _restaurantId.ToString(),
                orderModel.Id,
                ResourceStrings.ProductDetails_AddToBasket_Button,
                _isSuggestedSell);

            _inAppNotificationService
                .PushNotificationAsync(ResourceStrings.ProductDetails_AddToBasket_Notification)
                .FireAndForget();

            // A suggested extra returns to the screen that offered it. A regular add returns to
            // the menu.
            if (_isSuggestedSell)
            {
                _navigationService.NavigateBack(this, true);
                return;
            }

            _navigationService.NavigateBackToMenu(this);
        }

        /// <summary>
        /// Same payload as an add, but without IsUpsell, and it targets the order line in
        /// _orderProductId.
        /// </summary>
        private async Task UpdateProductInOrderOperationAsync()
        {
            EngageAddUpdateBriteFenEvent(false);
            var product = new AddUpdateProduct
            {
                ProductId = Product.Id,
                Quantity = 1,
                Size = SelectedProductSize?.Id,
                Customizations = GetIngredientBaseOptions(),
                Additions = GetBoostBaseOptions()
            };

            // This token is what CancelAutomaticNavigation cancels. The confirmation notification
            // is still pushed; only the navigation back is skipped.
            var cancellationToken = _navigateBackCancellationTokenSource.Token;

            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(token => _orderService.UpdateProductInOrderAsync(product, _orderProductId.Value))
                .OnSuccessAsync(token =>
                {
                    _inAppNotificationService
                        .PushNotificationAsync(ResourceStrings.ProductDetails_UpdateInBasket_Notification)
                        .FireAndForget();

                    if (!token.IsCancellationRequested)
                    {
                        _mainMediator.NavigateBack();
                    }

                    return Task.CompletedTask;
                })
                .ExecuteAsync(cancellationToken);
        }

        /// <summary>
        /// Only ProductBoostItemViewModel items with a non-blank id are handled; other addition
        /// item types are ignored. Each tap toggles the boost, announces the change for
        /// accessibility, and recomputes the derived values.
        /// </summary>
        private void SelectAddition(IProductAdditionItem boostItem)
        {
            if (boostItem is ProductBoostItemViewModel item)
            {
                if (string.IsNullOrWhiteSpace(item?.Id))
                {
                    return;
                }

                if (item.IsSelected)
                {
                    item.IsSelected = false;
                    _inAppNotificationService.PushAnnouncement(
                        string.Format(ResourceStrings.Accessibility_BoostInfo_Remove_Boost_Format_Text, item.Name));
                }
                else
                {
                    item.IsSelected = true;
                    _inAppNotificationService.PushAnnouncement(
                        string.Format(ResourceStrings.Accessibility_BoostInfo_Add_Boost_Format_Text, item.Name));
                }

                UpdateCalories();
                UpdateCost();
                UpdateAllergens();
                CheckIfFavorite();
            }
        }

        /// <summary>
        /// The favorite is identified by product, size, selected boosts and replaced ingredients.
        /// Depending on the current state it is deleted or added, and IsFavorite flips only if the
        /// service call succeeds.
        /// </summary>
        private async Task ToggleFavoriteProductAsync()
        {
            _britefenService.Engage("Favorite", null);

            await _operationFactory.Create(this)
            .WithExpressionAsync(token =>
            {
                var favoriteProduct = new DomainFavoriteProduct(
                    Product.Id,
                    SelectedProductSize?.Id)
                {
                    Additions = GetBoostOptions(),
                    Customizations = GetIngredientOptions()
                };

                return IsFavorite ?
                    _favoriteProductsService.DeleteFavoriteProductAsync(
                        FavoriteProductMappers.ToDTO(favoriteProduct)) :
                    _favoriteProductsService.AddFavoriteProductAsync(
                        FavoriteProductMappers.ToDTO(favoriteProduct));
            })
            .OnSuccess(_ =>
            {
                // Analytics and the confirmation notification fire only when the product becomes a
                // favorite, not when it is removed.
                var favoriteState = !IsFavorite;
                if (favoriteState)
                {
                    Analytics.Current.TrackFavoriteProduct(Product?.Name);
                    _inAppNotificationService
                         .PushNotificationAsync(ResourceStrings.ProductDetails_AddToFavorite_Notification)
                    .FireAndForget();
                }
                EngageBritefenEvent(favoriteState);
                IsFavorite = favoriteState;
            })
            .ExecuteAsync();
        }

        private void EngageBritefenEvent(bool favoritestate)
        {
            var data = new Dictionary<string, object>
            {
                { "productId", Product.Id },
                { "productName", Product.Name }
            };
        }

        /// <summary>
        /// Without size selection, the product's calories are used; otherwise the selected size's,
        /// which can be null if no size is selected.
        /// </summary>
        private double? GetBaseCalories()
        {
            if (!IsProductSizeSelectionAvailable)
            {
                return Product?.Calories;
            }

            return SelectedProductSize?.Calories;
        }

        /// <summary>
        /// A known value is formatted even when it is 0, but HasCalories stays false unless it is
        /// above 0. A null value gives an empty string and false.
        /// </summary>
        private void UpdateCalories()
        {
            var baseCalories = GetBaseCalories();
            Calories = baseCalories != null ?
                string.Format(ResourceStrings.ProductDetails_Calories_Format_Text, baseCalories) :
                string.Empty;
            HasCalories = baseCalories.HasValue && baseCalories.Value > 0;
        }

        /// <summary>
        /// Base price plus the sum each category reports for its current selection. For example, a
        /// size costing 3.5 with additions of 1.0 and 0.5 gives 5.0. A null base price makes the
        /// total null, and UpdateCost then shows an empty string.
        /// </summary>
        private double? GetCost()
        {
            var productCost = IsProductSizeSelectionAvailable ? SelectedProductSize?.Cost : Product?.Cost;
            var additionsCost = AdditionCategories?.Sum(c => c.GetCurrentCost()) ?? 0;

            return productCost + additionsCost;
        }

        private void UpdateCost()
        {
            var cost = GetCost();
            Cost = cost != null ? PriceFormatter.FormatPrice(cost.Value, null) : string.Empty;
        }

        /// <summary>
        /// Compares the user's stored restrictions with the product's dietary tags. An empty or
        /// null result marks the product as free of the user's allergens.
        /// </summary>
        private void UpdateAllergens()
        {
            Allergens = _userDietaryRestrictions.ActualRestrictions(Product?.DietaryTags);
            WithoutAllergens = string.IsNullOrEmpty(Allergens);
        }

        /// <summary>
        /// Opens customization with the product, the current Replacements map and the user's
        /// restrictions. The outcome comes back in HandleResult as a ProductCustomizationResult.
        /// </summary>
        private void NavigateToProductCustomization()
        {
            Analytics.Current.TrackProductCustomizationStart(Product?.Name);
            _navigationService.NavigateToProductCustomization(
                this,
                new ProductCustomizationParameters(
                    Product,
                    Replacements,
                    _userDietaryRestrictions));
        }

        /// <summary>
        /// Order options for ingredients: one unit per customization whose IsReplaced is true,
        /// keyed by its Ingredient id. While Replacements is empty the list is empty.
        /// </summary>
        private List<OptionBase> GetIngredientBaseOptions()
        {
            var orderedIngredients = new List<OptionBase>();
            if (Replacements.Any())
            {
                var options = IngredientCustomizationsList.Where(item => item.IsReplaced)
                    .Select(item => new OptionBase(item.Ingredient.Id, 1));

                orderedIngredients.AddRange(options);
            }

            return orderedIngredients;
        }

        private List<DomainOption> GetIngredientOptions()
        {
            var orderedIngredients = new List<DomainOption>();
            if (Replacements.Any())
            {
                var options = IngredientCustomizationsList.Where(item => item.IsReplaced)
                    .Select(item => new DomainOption(item.Ingredient.Id, 1));

                orderedIngredients.AddRange(options);
            }

            return orderedIngredients;
        }

        /// <summary>
        /// Order options for boosts: one unit per selected boost across all categories, or an empty
        /// list when there are no categories.
        /// </summary>
        private List<OptionBase> GetBoostBaseOptions()
        {
            var boosts = new List<OptionBase>();

            if (AdditionCategories?.Any() == true)
            {
                var options = GetBoosts()
                    .Where(item => item.IsSelected)
                    .Select(c => new OptionBase(c.Id, 1));

                boosts.AddRange(options);
            }

            return boosts;
        }

        /// <summary>
        /// filterCategoryId narrows the options to one category. The callers here pass none, so they
        /// send all selected boosts.
        /// </summary>
        private List<DomainOption> GetBoostOptions(long? filterCategoryId = null)
        {
            // Same selection as GetBoostBaseOptions, but built as domain options for favorites.
            var boosts = new List<DomainOption>();

            if (AdditionCategories?.Any() == true)
            {
                var options = GetBoosts()
                    .Where(item => item.IsSelected);

                if (filterCategoryId != null)
                {
                    options = options.Where(item => item.CategoryId == filterCategoryId);
                }

                var domainOptions = options.Select(c => new DomainOption(c.Id, 1));
                boosts.AddRange(domainOptions);
            }

            return boosts;
        }

        /// <summary>
        /// Flattens the boosts of every category, or of the one category with the given id.
        /// AdditionCategories starts as an empty list and is only ever replaced with lists, so
        /// there is always a source to flatten.
        /// </summary>
        private IReadOnlyCollection<ProductBoostItemViewModel> GetBoosts(long? filterCategoryId = null)
        {
            IEnumerable<ProductAdditionCategoryItemViewModel> categories = AdditionCategories;

            if (filterCategoryId != null)
            {
                categories = categories.Where(item => item.Id == filterCategoryId);
            }

            return categories
                .SelectMany(c => c.GetBoosts())
                .ToList();
        }

        /// <summary>
        /// Asks the service whether the exact combination of product, size, boosts and
        /// customizations is a favorite. Without a product, IsFavorite is left unchanged.
        /// </summary>
        private async void CheckIfFavorite()
        {
            if (Product != null)
            {
                var product = new DomainFavoriteProduct(
                    Product.Id,
                    SelectedProductSize?.Id)
                {
                    Additions = GetBoostOptions(),
                    Customizations = GetIngredientOptions()
                };

                IsFavorite = await _favoriteProductsService.GetIsFavoriteAsync(product);
            }
        }

        /// <summary>
        /// Valid when there are no categories, or when every category passes its own
        /// ValidateCategory.
        /// </summary>
        private void ValidateProduct()
        {
            var isValid = AdditionCategories == null ||
                          !AdditionCategories.Any() ||
                          AdditionCategories.All(x => x.ValidateCategory());
            IsValid = isValid;
        }

        private void AdditionCategoryChangedHandler()
        {
            ValidateProduct();
        }

        /// <summary>
        /// Passes only the ids of the boosts selected in this category. The edited selection
        /// returns through HandleResult as an AllAdditionsResult.
        /// </summary>
        private void ShowAllAdditions(ProductAdditionCategoryItemViewModel category)
        {
            var selectedAdditions = GetBoosts(category.Id)
                .Where(item => item.IsSelected)
                .Select(item => item.Id)
                .ToArray();

            var parameters = new AllAdditionsParameters(Product.Id, _restaurantId, _userDietaryRestrictions)
            {
                AdditionCategoryId = category.Id,
                SelectedAdditions = selectedAdditions
            };

            Analytics.Current.TrackCategoryNavigation(category.Name);
            _navigationService.NavigateToAllAdditions(this, parameters);
        }

        /// <summary>
        /// Only results with ResultCode.Ok change state; any other code leaves the screen as it
        /// was.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            if (resultCode == ResultCode.Ok)
            {
                if (result is ProductCustomizationResult resultCustomization)
                {
                    // A reset removes all replacements and customizations in place, so the
                    // dictionary keeps its identity and the setter raises nothing.
                    if (resultCustomization.IsReset)
                    {
                        Replacements.Clear();
                        IngredientCustomizationsList.Clear();
                    }
                    else
                    {
                        // Adopts the returned map and rebuilds the customization list from the
                        // product's ingredients.
                        Replacements = resultCustomization.Replacements;
                        var customizations = MapCustomizations(Product.Ingredients, Replacements);
                        SetupCustomizations(customizations);
                    }
                }
                else if (result is AllAdditionsResult resultAdditions)
                {
                    // The result carries the full selection for one category, so that category's
                    // boosts are cleared first and then re-applied with the same max-count rule as
                    // during loading. A null selection leaves the category untouched.
                    if (resultAdditions.SelectedAdditions != null)
                    {
                        var categoryId = resultAdditions.AdditionCategoryId;
                        var categoryBoosts = GetBoosts(categoryId);

                        foreach (var item in categoryBoosts)
                        {
                            item.IsSelected = false;
                        }

                        SetupSelectedAdditions(resultAdditions.SelectedAdditions, categoryId);
                    }
                }

                // Any accepted result changes the identity of the favorite and the price, so the
                // favorite state is looked up again and cost, calories and allergens recomputed.
                RefreshData();
            }
        }

        /// <summary>
        /// The exchange installs a fresh source before cancelling the old one. A later update
        /// therefore gets a live token, while an update already waiting with the old token skips
        /// its navigation.
        /// </summary>
        private void CancelAutomaticNavigation()
        {
            var cancellationTokenSource = new CancellationTokenSource();
            var currentCancellationTokenSourceAwaitingCancellation =
                Interlocked.Exchange(ref _navigateBackCancellationTokenSource, cancellationTokenSource);

            currentCancellationTokenSourceAwaitingCancellation?.Cancel();
            currentCancellationTokenSourceAwaitingCancellation?.Dispose();
        }

        /// <summary>
        /// Same swap as CancelAutomaticNavigation. Cancelling stops the loaded product from being
        /// pushed, and later loads get the new token.
        /// </summary>
        private void CancelDataLoading()
        {
            var cancellationTokenSource = new CancellationTokenSource();
            CancellationTokenSource currentCancellationTokenSourceAwaitingCancellation =
                Interlocked.Exchange(ref _dataLoadingCancellationTokenSource, cancellationTokenSource);

            currentCancellationTokenSourceAwaitingCancellation?.Cancel();
            currentCancellationTokenSourceAwaitingCancellation?.Dispose();
        }

        /// <summary>
        /// A null product or missing availability counts as unavailable.
        /// </summary>
        private bool CheckAvailableProduct(Product product)
        {
            return product?.Availability?.Available == true;
        }
    }
}
