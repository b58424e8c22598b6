/*
 * Drives the product details screen when a product is added to, or changed inside, a default combo
 * bundle. Init keeps a weak handle on the view model and subscribes to product changes. It stores
 * the latest CurrentProductInfo, which every later method reads, so Init and at least one pushed
 * product must come before the other calls. Adding creates the bundle through the create command,
 * sends combo analytics and opens the combo wizard; updating adds the product to the existing
 * bundle, sends the same analytics and navigates back with Ok. Each server call runs as an
 * operation with a loading notification, and each method skips its work once the view model is
 * gone or the token is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using DynamicData;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Core.Services.ComboBundle.Commands;
using WelneRo.Framework.Core.Services.ComboBundle.CreateComboBundle;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.SelectProductFlow;
using WelneRo.BrilaRex.Application;
using WelneRo.BrilaRex.Application.Analytics;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails
{
    /// <inheritdoc />
    public class DefaultComboBundleProductDetailsInteractor : CompositeInteractor, IProductDetailsInteractor
    {
        private readonly IOperationFactory _operationFactory;
        private readonly INavigationService _navigationService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IProductService _productService;
        private readonly ICreateComboBundleCommand _createComboBundleCommand;
        private readonly IAddProductToComboBundleCommand _addProductToComboBundleCommand;

        /// <summary>
        /// Weak so the interactor does not keep the screen's view model alive; every method that
        /// needs it calls TryGetTarget and skips its work when the target has been collected.
        /// </summary>
        private WeakReference<ProductDetailsViewModel> _lifecycleViewModel;

        public DefaultComboBundleProductDetailsInteractor(
            IOperationFactory operationFactory,
            INavigationService navigationService,
            IUserInteractionService userInteractionService,
            IProductService productService,
            ICreateComboBundleCommand createComboBundleCommand,
            IAddProductToComboBundleCommand addProductToComboBundleCommand)
        {
            _operationFactory = operationFactory;
            _navigationService = navigationService;
            _userInteractionService = userInteractionService;
            _productService = productService;
            _createComboBundleCommand = createComboBundleCommand;
            _addProductToComboBundleCommand = addProductToComboBundleCommand;
        }

        public void Init(ProductDetailsViewModel viewModel, IObservable<CurrentProductInfo> productChanged, ICollection<IDisposable> lifecycleDisposable)
        {
            _lifecycleViewModel = new WeakReference<ProductDetailsViewModel>(viewModel);

            // Each pushed value replaces ProductInfo; the subscription goes into
            // lifecycleDisposable, so its disposal follows that collection rather than this
            // interactor.
            productChanged
                .Subscribe(OnProductChanged)
                .TrackBy(lifecycleDisposable);
        }

        /// <summary>
        /// Latest product pushed through Init's observable; null until the first value arrives, and
        /// read by every apply, analytics and product-loading path.
        /// </summary>
        private CurrentProductInfo ProductInfo { get; set; }

        private void OnProductChanged(CurrentProductInfo productInfo)
        {
            ProductInfo = productInfo;
        }

        public async Task ApplyProductAsync(AddProductRequest addProductRequest, CancellationToken cancellationToken = default)
        {
            if (_lifecycleViewModel.TryGetTarget(out ProductDetailsViewModel detailsViewModel) &&
                !cancellationToken.IsCancellationRequested)
            {
                // The bundle is created with this single product, and its id comes from the
                // current product info rather than from the request.
                var createComboRequest = new CreateComboBundleRequest(
                    ProductInfo.ComboBundleId,
                    new[] { addProductRequest });

                // The loading notification is tied to detailsViewModel while the operation runs,
                // and the success handler starts only after the create command finishes, receiving
                // the operation's own token.
                await _operationFactory.Create(detailsViewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(_ => _createComboBundleCommand.InvokeAsync(createComboRequest, cancellationToken))
                    .OnSuccessAsync((_, token) => ComboBundleCreatedAsync(addProductRequest, token))
                    .ExecuteAsync(cancellationToken);
            }
        }

        public async Task ApplyProductAsync(UpdateProductRequest updateProductRequest, CancellationToken cancellationToken = default)
        {
            if (_lifecycleViewModel.TryGetTarget(out ProductDetailsViewModel detailsViewModel) &&
                !cancellationToken.IsCancellationRequested)
            {
                // Turns the update into an add request for the existing bundle. Order, product,
                // quantity, size and customizations come from the update, cost and calories come
                // from the current product info, and the remaining text fields are left empty.
                var request = new AddProductRequest(
                    updateProductRequest.OrderId,
                    updateProductRequest.ProductId,
                    updateProductRequest.Quantity,
                    string.Empty,
                    updateProductRequest.SizeId,
                    string.Empty,
                    updateProductRequest.Customizations,
                    null,
                    ProductInfo.Cost,
                    ProductInfo.TotalCalories,
                    false);

                // Uses the add command rather than the create command because the bundle already
                // exists; on success the screen closes instead of opening the combo wizard.
                await _operationFactory.Create(detailsViewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(_ => _addProductToComboBundleCommand.InvokeAsync(request, cancellationToken))
                    .OnSuccessAsync((_, token) => ComboBundleUpdatedAsync(request, token))
                    .ExecuteAsync(cancellationToken);
            }
        }

        /// <summary>
        /// Runs after the bundle is created. It records analytics built from the current modifiers,
        /// then opens the combo wizard on that bundle with the request's suggested-sell flag if the
        /// view model is still alive and the token is not cancelled. Analytics is sent even when
        /// navigation is skipped.
        /// </summary>
        private Task ComboBundleCreatedAsync(AddProductRequest addProductRequest, CancellationToken cancellationToken)
        {
            // Modifier groups are reported by name but selected options by id, which is why the
            // pickle choice rewrite below works on ids.
            var eventModel = new ComboEventModel
            {
                ItemId = ProductInfo.Id,
                ItemName = ProductInfo.Name,
                Quantity = addProductRequest.Quantity.ToString(),
                Added = ProductInfo.ProductModifiers
                    .GetAddedModifiers()
                    .Select(modifier => modifier.Name)
                    .ToList(),
                Replaced = ProductInfo.ProductModifiers
                    .GetReplacedModifiers()
                    .Select(modifier => modifier.Name)
                    .ToList(),
                Removed = ProductInfo.ProductModifiers
                    .GetRemovedModifiers()
                    .Select(modifier => modifier.Name)
                    .ToList(),
                Extra = ProductInfo.ProductModifiers
                    .GetExtraModifiers()
                    .Select(modifier => modifier.Name)
                    .ToList(),
                Options = ProductInfo.ProductModifiers
                    .GetSelectedOptions()
                    .Select(option => option.Id)
                    .ToList()
            };
            // Must run before TrackCombo so the tracked option list carries the chosen child id.
            FixSelectedPickleOption(eventModel);
            Analytics.Current.TrackCombo(eventModel);

            if (_lifecycleViewModel.TryGetTarget(out ProductDetailsViewModel viewModel) &&
                !cancellationToken.IsCancellationRequested)
            {
                var comboWizardParameters = new ComboWizardParameters(
                    ProductInfo.ComboBundleId,
                    suppressOpenCartAnimation: false,
                    mode: ComboWizardMode.Default,
                    productId: null,
                    isSuggestedSell: addProductRequest.IsSuggestedSell);

                _navigationService.StartComboWizardFlow(viewModel, comboWizardParameters);
            }

            // All work here is synchronous, so a completed task satisfies the async success
            // callback.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Same analytics as after creation, but it ends by navigating back with Ok and an empty
        /// SelectProductFlowResult instead of opening the wizard.
        /// </summary>
        private Task ComboBundleUpdatedAsync(AddProductRequest addProductRequest, CancellationToken cancellationToken)
        {
            var eventModel = new ComboEventModel
            {
                ItemId = ProductInfo.Id,
                ItemName = ProductInfo.Name,
                Quantity = addProductRequest.Quantity.ToString(),
                Added = ProductInfo.ProductModifiers
                    .GetAddedModifiers()
                    .Select(modifier => modifier.Name)
                    .ToList(),
                Replaced = ProductInfo.ProductModifiers
                    .GetReplacedModifiers()
                    .Select(modifier => modifier.Name)
                    .ToList(),
                Removed = ProductInfo.ProductModifiers
                    .GetRemovedModifiers()
                    .Select(modifier => modifier.Name)
                    .ToList(),
                Extra = ProductInfo.ProductModifiers
                    .GetExtraModifiers()
                    .Select(modifier => modifier.Name)
                    .ToList(),
                Options = ProductInfo.ProductModifiers
                    .GetSelectedOptions()
                    .Select(option => option.Id)
                    .ToList()
            };
            FixSelectedPickleOption(eventModel);
            Analytics.Current.TrackCombo(eventModel);

            // A cancelled token leaves the screen open even though the product has already been
            // added.
            if (!cancellationToken.IsCancellationRequested)
            {
                SetResult(ResultCode.Ok, new SelectProductFlowResult());
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// If the options list holds the pickle choice group id, swaps that entry in place for the
        /// id of the child modifier selected under it, found in ProductModifiers.Options. For
        /// example, options ["A", "MG_PICKLE-CHOICE"] with selected child "B" become ["A", "B"].
        /// Lists without that id are left untouched.
        /// </summary>
        private void FixSelectedPickleOption(ComboEventModel eventModel)
        {
            if (eventModel.Options.Contains("MG_PICKLE-CHOICE"))
            {
                var optionId = ProductInfo.ProductModifiers.Options
                    .FirstOrDefault(o => o.Id == "MG_PICKLE-CHOICE").SelectedChildModifierId;
                eventModel.Options.Replace("MG_PICKLE-CHOICE", optionId);
            }
        }

        /// <summary>
        /// When the product was changed, asks the user to confirm leaving, and declining keeps the
        /// screen open. With no change, or after confirmation, the screen closes with Canceled and
        /// an empty result.
        /// </summary>
        public async Task NavigateBackAsync(bool isProductChanged)
        {
            var canNavigateBack = true;

            if (isProductChanged)
            {
                canNavigateBack = await _userInteractionService.ShowConfirmationFlyoutAsync(
                    Strings.ProductDetails_LeaveConfirmationTitle_Text,
                    Strings.ProductDetails_CustomizationLeaveConfirmationDescription_Text,
                    Strings.ConfirmationDialog_Continue_Button,
                    Strings.ConfirmationDialog_Cancel_Button);
            }

            if (canNavigateBack)
            {
                SetResult(ResultCode.Canceled, new SelectProductFlowResult());
            }
        }

        /// <summary>
        /// Closes this screen and passes resultCode and result back to the caller through the
        /// navigation service; does nothing if the view model has been collected.
        /// </summary>
        private void SetResult(ResultCode resultCode, SelectProductFlowResult result)
        {
            if (_lifecycleViewModel.TryGetTarget(out ProductDetailsViewModel viewModel))
            {
                _navigationService.NavigateBack(viewModel, resultCode, result);
            }
        }

        /// <summary>
        /// Loads the product within the current combo bundle by passing ProductInfo.ComboBundleId.
        /// Returns null when the view model is gone or the token is already cancelled. It also
        /// returns null when the operation ends without reaching OnSuccess, since result is set
        /// only there.
        /// </summary>
        public async Task<Product> GetProductAsync(long locationId, string productId, CancellationToken cancellationToken = default)
        {
            if (_lifecycleViewModel.TryGetTarget(out ProductDetailsViewModel viewModel) &&
                !cancellationToken.IsCancellationRequested)
            {
                Product result = null;

                await _operationFactory.Create(viewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(token => _productService.GetProductAsync<Product>(locationId, productId, ProductInfo.ComboBundleId, token))
                    .OnSuccess(res => result = res)
                    .ExecuteAsync(cancellationToken);

                return result;
            }

            return null;
        }
    }
}
