/*
 * Drives a step-by-step combo wizard. Initialization picks an interactor by mode and may create a
 * bundle first; a completion source makes activation wait until that is done. Activation then
 * subscribes to bundle changes, and each change rebuilds the state bar and steps, marks finished
 * steps, and reselects the current and active step. Picking a product either adds it to the bundle
 * at once or opens product details. Results from child screens set the auto-apply flag and which
 * item to reselect, and the next bundle change reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.Collections;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Core.Services.ComboBundle.Commands;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.Framework.Presentation.Views.SelectProductFlow;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Application;
using WelneRo.BrilaRex.Application.Analytics;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboFlow;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboReview;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.StateBar;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.StepSelector;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Default
{
    public class DefaultComboWizardViewModel : LifecycleViewModelBase<DefaultComboWizardParameters>, ILifecycleViewModelWithResultHandler, IViewModelWithLoadingStatus
    {
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        private readonly IOperationFactory _operationFactory;
        private readonly INavigationService _navigationService;
        private readonly IComboBundleContainer _comboProductContainer;
        private readonly ICreateComboBundleCommand _createComboBundleCommand;
        private readonly IAddProductToComboBundleCommand _addProductToComboBundleCommand;
        private readonly IComboWizardMediator _comboWizardMediator;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IDefaultComboWizardInteractorFactory _defaultComboWizardInteractorFactory;
        /// <summary>
        /// Gates OnActivate until the bundle exists. It is completed only by
        /// ComboBundleCreatedSuccessfully, either directly when no bundle is created or from the
        /// create operation's OnSuccess. SetResult on an already completed source throws, so that
        /// method must run at most once per instance.
        /// </summary>
        private readonly TaskCompletionSource<bool> _comboBundleCreatedCompletionSource = new TaskCompletionSource<bool>();

        private StepSelectorViewModel _stepSelector;
        private ProductSelectorViewModel _productSelector;
        private ComboBundleState _bundleState;
        private bool _shouldAutomaticallyApplyBundle;
        private string _selectedComboBundleItemId;
        private IDefaultComboWizardInteractor _interactor;
        private bool _isSuggestedSell;

        public DefaultComboWizardViewModel(
            IOperationFactory operationFactory,
            INavigationService navigationService,
            IComboBundleContainer comboProductContainer,
            ICreateComboBundleCommand createComboBundleCommand,
            IAddProductToComboBundleCommand addProductToComboBundleCommand,
            IComboWizardMediator comboWizardMediator,
            ISchedulerProvider schedulerProvider,
            IDefaultComboWizardInteractorFactory defaultComboWizardInteractorFactory
        )
        {
            _operationFactory = operationFactory;
            _navigationService = navigationService;
            _comboProductContainer = comboProductContainer;
            _createComboBundleCommand = createComboBundleCommand;
            _addProductToComboBundleCommand = addProductToComboBundleCommand;
            _comboWizardMediator = comboWizardMediator;
            _schedulerProvider = schedulerProvider;
            _defaultComboWizardInteractorFactory = defaultComboWizardInteractorFactory;

            // The selectors call back into SelectStepAsync and SelectProductAsync, so user choices
            // in either child view come back through this view model.
            StepSelector = new StepSelectorViewModel(SelectStepAsync);
            ProductSelector = new ProductSelectorViewModel(SelectProductAsync);
            StateBar = new StateBarViewModel();
        }

        /// <summary>
        /// RefreshSelectedStep also executes this command, so programmatic and user step selection
        /// take the same SelectStepAsync path.
        /// </summary>
        public Command<StepSelectorItemViewModel> SelectStepCommand => CommandProvider.GetForAsync<StepSelectorItemViewModel>(SelectStepAsync);

        public Command<ProductItemViewModel> NavigateToProductDetailsCommand => CommandProvider.Get<ProductItemViewModel>(NavigateToProductDetails);

        public Command NavigateBackCommand => CommandProvider.GetForAsync(NavigateBackAsync);

        public StateBarViewModel StateBar { get; }

        public StepSelectorViewModel StepSelector
        {
            get => _stepSelector;
            private set
            {
                if (Equals(_stepSelector, value))
                {
                    return;
                }

                _stepSelector = value;
                // Also raises a change for NavigateToProductDetailsCommand so bindings that depend
                // on the step selector re-read the command.
                RaisePropertyChanged(nameof(NavigateToProductDetailsCommand));
                RaisePropertyChanged();
            }
        }

        public ProductSelectorViewModel ProductSelector
        {
            get => _productSelector;
            private set
            {
                if (Equals(_productSelector, value))
                {
                    return;
                }

                _productSelector = value;
                RaisePropertyChanged();
            }
        }

        private ComboBundleState BundleState
        {
            get => _bundleState;
            set
            {
                if (Equals(_bundleState, value))
                {
                    return;
                }

                _bundleState = value;
                // Title is derived from this state, so its change notification must be raised here
                // as well.
                RaisePropertyChanged(nameof(NavigateToProductDetailsCommand));
                RaisePropertyChanged(nameof(Title));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Empty while no bundle has arrived, or when the bundle has no name.
        /// </summary>
        public string Title => BundleState?.Bundle?.Name ?? string.Empty;

        /// <summary>
        /// True after a product is added directly or a product flow returns Ok; other child results
        /// clear it. ComboBundle_Changed checks it to decide whether a fully filled bundle is
        /// applied.
        /// </summary>
        private bool ShouldAutomaticallyApplyBundle
        {
            get => _shouldAutomaticallyApplyBundle;
            set
            {
                if (_shouldAutomaticallyApplyBundle == value)
                {
                    return;
                }

                _shouldAutomaticallyApplyBundle = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// When set, RefreshSelectedStep selects the step with this id instead of the first
        /// unfinished one; the comparison is ordinal.
        /// </summary>
        private string SelectedComboBundleItemId
        {
            get => _selectedComboBundleItemId;
            set
            {
                if (string.Equals(_selectedComboBundleItemId, value, StringComparison.Ordinal))
                {
                    return;
                }

                _selectedComboBundleItemId = value;
                RaisePropertyChanged();
            }
        }

        private IDefaultComboWizardInteractor Interactor
        {
            get => _interactor;
            set
            {
                if (Equals(_interactor, value))
                {
                    return;
                }

                _interactor = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Forwarded to every analytics call so impressions and selections are tagged with this
        /// flag.
        /// </summary>
        internal bool IsSuggestedSell
        {
            get => _isSuggestedSell;
            private set
            {
                if (_isSuggestedSell == value)
                {
                    return;
                }

                _isSuggestedSell = value;
                RaisePropertyChanged();
            }
        }

        public override async Task InitializeAsync(DefaultComboWizardParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);
            var comboWizardMode = parameters.Mode;
            // The mode selects the interactor, and Init must run before any call that uses
            // Interactor, including NavigateBackAsync and the Activate call made after the bundle
            // exists.
            Interactor = _defaultComboWizardInteractorFactory.GetInteractor(comboWizardMode);
            Interactor.Init(this);

            // When no bundle is created, the gate opens immediately and the container is expected
            // to already hold a bundle.
            if (parameters.ShouldCreateBundle)
            {
                await CreateComboBundleAsync(parameters.ComboBundleTypeId);
            }
            else
            {
                ComboBundleCreatedSuccessfully();
            }

            // Set after bundle creation is awaited, so the first bundle change handled after
            // activation can already use this id.
            SelectedComboBundleItemId = parameters.UpdateItemId;
            IsSuggestedSell = parameters.IsSuggestedSell;
        }

        protected override async void OnActivate()
        {
            base.OnActivate();

            // Subscribed before the await below, so back requests are handled even while bundle
            // creation is still pending.
            _comboWizardMediator
                .HandleNavigateBackInteraction
                .RequestedWeakSubscribe(HandleNavigateBack_Requested)
                .TrackBy(LifecycleDisposable);

            // Everything after this line runs only once the bundle exists.
            await _comboBundleCreatedCompletionSource.Task;

            // Work is subscribed on the task pool and delivered on the dispatcher, so the handlers
            // below update view state on the UI scheduler. The same pipeline is also handed to the
            // interactor, with the same lifecycle disposable.
            IObservable<ComboBundleState> observable = _comboProductContainer.ComboBundleChanged
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher);

            observable.Subscribe(ComboBundle_Changed).TrackBy(LifecycleDisposable);

            Interactor.Activate(observable, LifecycleDisposable);
        }

        private void HandleNavigateBack_Requested(object sender, EventArgs e)
        {
            NavigateBackCommand?.Execute();
        }
        
        private async Task NavigateBackAsync()
        {
            await Interactor.NavigateBackAsync();
        }

        /// <summary>
        /// Null states or states without a bundle are ignored. The order matters: steps are rebuilt
        /// before completion is synchronized, because that indexes into the new step list.
        /// Selection refresh runs after completion, so "first unfinished step" sees the current
        /// state.
        /// </summary>
        private void ComboBundle_Changed(ComboBundleState comboBundleState)
        {
            if (comboBundleState == null || comboBundleState.Bundle == null)
            {
                return;
            }

            var comboBundle = comboBundleState.Bundle;

            BundleState = comboBundleState;
            SetupStateBar(comboBundle);
            var stepItems = MapSteps(comboBundle);
            SetupSteps(stepItems);
            SynchronizeCompletedSteps(comboBundle);
            RefreshSelectedStep();
            RefreshActiveStep();

            if (ShouldAutomaticallyApplyBundle)
            {
                // All returns true for a bundle with no items, so an empty bundle also counts as
                // ready when the flag is set.
                bool comboIsReadyToBeAdded = comboBundle.Items.All(item => item.SelectedItem != null);

                if (comboIsReadyToBeAdded)
                {
                    Interactor.ApplyComboBundle(CancellationToken.None);
                }
            }
        }

        private void SynchronizeCompletedSteps(ComboBundle comboBundle)
        {
            var comboItems = comboBundle.Items?
                .Where(item => item.SelectedItem != null)
                .ToList();

            // Each selected combo item completes the step at its own position. Steps and items
            // are therefore expected to share the same order.
            foreach (var comboItem in comboItems)
            {
                // The item's index in the full list is used, not its index among selected items.
                // For example, with items A (selected), B (empty) and C (selected), steps 0 and 2
                // are completed and step 1 stays pending.
                var pendingStepItem = StepSelector.Steps.ElementAt(comboBundle.Items.IndexOf(comboItem));
                pendingStepItem.Complete(comboItem.SelectedItem);
            }
        }

        /// <summary>
        /// Priority order is: the step with SelectedComboBundleItemId, otherwise the first
        /// unfinished step, otherwise the last step. If an id is set but matches no step, the
        /// fallback is the last step, not the first unfinished one. With three finished steps and
        /// no id, step 3 is selected.
        /// </summary>
        private void RefreshSelectedStep()
        {
            StepSelectorItemViewModel pendingStepItem = null;

            if (!string.IsNullOrEmpty(SelectedComboBundleItemId))
            {
                pendingStepItem = StepSelector.Steps.FirstOrDefault(item => item.Id == SelectedComboBundleItemId);
            }
            else
            {
                pendingStepItem = StepSelector.Steps.FirstOrDefault(item => !item.IsCompleted);
            }
            
            pendingStepItem ??= StepSelector.Steps.LastOrDefault();

            if (pendingStepItem != null)
            {
                SelectStepCommand.Execute(pendingStepItem);
            }
        }
        
        /// <summary>
        /// The active step is the first unfinished one. When every step is finished, no update is
        /// made and the previous active step remains.
        /// </summary>
        private void RefreshActiveStep()
        {
            var activeStepItem = StepSelector.Steps.FirstOrDefault(item => !item.IsCompleted);
            
            if (activeStepItem != null)
            {
                StepSelector.UpdateActiveStep(activeStepItem);
            }
        }

        private async Task CreateComboBundleAsync(string comboBundleId)
        {
            // The second argument is passed as null.
            var createComboBundleRequest = new WelneRo.Framework.Core.Services.ComboBundle.CreateComboBundle.CreateComboBundleRequest(comboBundleId, null);

            // Runs with a loading notification and is cancelled with the view model's lifecycle
            // token. Only OnSuccess completes the gate, so activation proceeds only after creation
            // succeeds.
            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(_ => _createComboBundleCommand.InvokeAsync(createComboBundleRequest, _))
                .OnSuccess(ComboBundleCreatedSuccessfully)
                .ExecuteAsync(LifecycleCancellationToken);
        }

        private void ComboBundleCreatedSuccessfully()
        {
            _comboBundleCreatedCompletionSource.SetResult(true);
        }

        private void SetupStateBar(ComboBundle bundle)
        {
            // UpdatePrice receives bundle.Price first and then the computed total further down, so
            // the last value passed is the total.
            StateBar.UpdatePrice(bundle.Price);

            double? comboCalories = CalculateCalories(bundle);
            StateBar.UpdateCalories(comboCalories);

            double? additionalPrice = bundle.CalculateAdditionalPrice();
            StateBar.UpdateAdditionalPrice(additionalPrice);

            double? totalPrice = bundle.CalculateTotalPrice();
            StateBar.UpdatePrice(totalPrice);
        }

        /// <summary>
        /// Returns null when no selected item has a calorie value; otherwise it sums them, counting
        /// missing values as zero. For example, selected items with 200, null and 350 give 550; two
        /// items with null give null; no selected items give null.
        /// </summary>
        private double? CalculateCalories(ComboBundle bundle)
        {
            double? bundleCalories = null;

            var itemsCaloriesSource = bundle.Items
                .Where(item => item.SelectedItem != null)
                .Select(item => CalculateBundleMenuItemCalories(item.SelectedItem))
                .ToList();

            if (itemsCaloriesSource.Any(c => c.HasValue))
            {
                bundleCalories = itemsCaloriesSource.Sum(item => item ?? default);
            }

            return bundleCalories;
        }

        private double? CalculateBundleMenuItemCalories(ComboBundleMenuItem bundleMenuItem)
        {
            return bundleMenuItem.Calories;
        }

        /// <summary>
        /// Steps are named "1" to "n" in item order. The first step hides its left connector and
        /// the last hides its right one, so a single-item bundle shows neither. With three items,
        /// step 1 shows only the right line, step 2 both, and step 3 only the left.
        /// </summary>
        private IEnumerable<StepSelectorItemViewModel> MapSteps(ComboBundle comboBundle)
        {
            List<StepSelectorItemViewModel> steps = new List<StepSelectorItemViewModel>();

            for (int index = 0; index < comboBundle.Items.Count; index++)
            {
                var comboItem = comboBundle.Items[index];
                string name = (index + 1).ToString();
                StepSelectorItemViewModel stepItem = StepSelectorItemViewModel.Create(comboItem, name, isLeftLineVisible: index != 0, isRightLineVisible: index != comboBundle.Items.Count - 1);
                steps.Add(stepItem);
            }

            return steps;
        }

        private void SetupSteps(IEnumerable<StepSelectorItemViewModel> steps)
        {
            var stepItems = steps.ToList();
            StepSelector.SetupSteps(stepItems);
        }

        /// <summary>
        /// Contains no await, so it completes synchronously. For a finished step, the selected
        /// product is highlighted and the list is asked to show it. Ids are matched
        /// case-insensitively to find the containing group and the item's position in it. If no
        /// group matches, the group is null and the item index is null too.
        /// </summary>
        private async Task SelectStepAsync(StepSelectorItemViewModel stepItem)
        {
            if (stepItem != null)
            {
                StepSelector.UpdateSelectedStep(stepItem);

                ProductSelector.SetupProducts(stepItem.SuitableProducts);

                if (stepItem.IsCompleted)
                {
                    ProductSelector.RefreshSelectedProduct(stepItem.ProductId);

                    var group = ProductSelector.Products.FirstOrDefault(
                        group => group.Any(p => string.Equals(p.Id, stepItem.ProductId, StringComparison.OrdinalIgnoreCase)));
                    var selectedItem = group?.FirstOrDefault(p => string.Equals(p.Id, stepItem.ProductId, StringComparison.OrdinalIgnoreCase));
                    var param = new DisplayProductItemParameters(ProductSelector.Products.IndexOf(group), group?.IndexOf(selectedItem));
                    ProductSelector.DisplayCategoryInteraction.RaiseRequested(param);
                }

                // Impressions are tracked and the container's current item is updated for every
                // non-null step, whether finished or not.
                AppAnalytics.Instance.TrackImpression(stepItem.SuitableProducts, IsSuggestedSell);
                _comboProductContainer.UpdateCurrentItem(stepItem.Id);
            }
        }

        private async Task SelectProductAsync(ProductItemViewModel productItem)
        {
            // Only products in None mode are added directly. The flag is set before the request,
            // so the bundle change it causes can auto-apply the combo once every item is filled.
            // Simple and all other modes open product details instead.
            if (productItem.Mode == ComboBundleMenuItemDisplayMode.None)
            {
                ShouldAutomaticallyApplyBundle = true;

                // Adds a quantity of 1, with the product's id, name, cost and calories.
                var addProductRequest = new AddProductRequest(
                    null,
                    productItem.Id,
                    1,
                    string.Empty,
                    default,
                    productItem.Name,
                    default,
                    default,
                    productItem.Cost,
                    productItem.Calories);

                await _operationFactory
                    .Create(this)
                    .WithLoadingNotification()
                    .WithExpressionAsync(c => _addProductToComboBundleCommand.InvokeAsync(addProductRequest, default))
                    .OnSuccessAsync((_, token) => ProductAddedAsync(addProductRequest, token))
                    .ExecuteAsync();
            }
            else if (productItem.Mode == ComboBundleMenuItemDisplayMode.Simple)
            {
                NavigateToProductDetails(productItem);
            }
            else
            {
                NavigateToProductDetails(productItem);
            }

            // Selection analytics run after every branch, including the navigation ones.
            AppAnalytics.Instance.TrackSelectItem(productItem, _comboProductContainer, IsSuggestedSell);
        }

        /// <summary>
        /// Only records analytics for the added product and completes synchronously; the quantity
        /// is sent as a string, so 1 becomes "1".
        /// </summary>
        private Task ProductAddedAsync(AddProductRequest addProductRequest, CancellationToken cancellationToken)
        {
            var analyticsModel = new ComboEventModel
            {
                ItemId = addProductRequest.ProductId,
                ItemName = addProductRequest.Name,
                Quantity = addProductRequest.Quantity.ToString(),
            };
            
            Analytics.Current.TrackCombo(analyticsModel);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Missing calories or cost are sent as 0. The title comes from the selected step's
        /// description. BundleState is dereferenced, so this must run after a bundle change has
        /// arrived.
        /// </summary>
        private void NavigateToProductDetails(ProductItemViewModel productItem)
        {
            var parameters =
                new ProductDetailsParameters(productItem.Id, ProductDetailsMode.UpdateDefaultComboBundle)
                {
                    ProductName = productItem.Name,
                    ImageUrl = productItem.ImageUrl,
                    Calories = productItem.Calories ?? 0,
                    Cost = productItem.Cost ?? 0,
                    Title = this.StepSelector.SelectedStep?.Description,
                    ComboBundleId = BundleState.Bundle.BundleTypeId,
                };

            // If the product is already chosen in some combo item, its modifiers and size are
            // passed along, so the details screen opens with the current choice. The first
            // matching item wins.
            ComboBundleItem existingComboItem = BundleState.Bundle.Items
                .FirstOrDefault(item => item.SelectedItem != null && item.SelectedItem.Id == productItem.Id);

            if (existingComboItem != null)
            {
                parameters.Modifiers = existingComboItem.SelectedItem.SelectedModifiers?.Select(item => item.Id).ToArray();
                parameters.SizeId = existingComboItem.SelectedItem.SelectedSizeId;
            }

            _navigationService.NavigateToProductDetails(this, parameters);
        }

        /// <summary>
        /// Searches one level at a time: first the given items, then all children of those without
        /// a match, then their children. It returns null when a level has no match and no deeper
        /// items.
        /// </summary>
        private ComboBundleMenuItem FindBundleMenuItem(IEnumerable<ComboBundleMenuItem> productItems, string itemId)
        {
            var foundItem = productItems.FirstOrDefault(item => item.Id == itemId);

            if (foundItem == null)
            {
                var lowerItems = productItems.Where(item => item.Items != null && item.Items.Any()).SelectMany(item => item.Items).ToList();

                if (!lowerItems.Any())
                {
                    return null;
                }
                
                return FindBundleMenuItem(lowerItems, itemId);
            }

            return foundItem;
        }
        
        /// <summary>
        /// Interprets results from child screens. A product flow result only turns auto-apply on
        /// when it is Ok; other codes leave it unchanged. Combo flow, combo review and unknown
        /// results all turn auto-apply off.
        /// </summary>
        public void HandleResult(FlexiMvvm.ViewModels.ResultCode resultCode, FlexiMvvm.ViewModels.Result result)
        {
            switch (result)
            {
                case SelectProductFlowResult _:
                    if (resultCode == FlexiMvvm.ViewModels.ResultCode.Ok)
                    {
                        ShouldAutomaticallyApplyBundle = true;
                    }
                    break;
                case ComboFlowResult comboFlowResult:
                    ShouldAutomaticallyApplyBundle = false;
                    switch (resultCode)
                    {
                        case FlexiMvvm.ViewModels.ResultCode.Ok:
                            // An accepted combo flow result is passed on as this wizard's result
                            // through the interactor.
                            SetResult(resultCode, comboFlowResult);
                            break;
                        case FlexiMvvm.ViewModels.ResultCode.Canceled:
                            // On cancel, the item to reselect is remembered, and the next bundle
                            // change selects its step.
                            SelectedComboBundleItemId = comboFlowResult.UpdateItemId;
                            break;
                    }
                    break;
                case ComboReviewResult comboReviewResult:
                    ShouldAutomaticallyApplyBundle = false;
                    // The item to reselect is remembered, and the next bundle change selects its
                    // step.
                    SelectedComboBundleItemId = comboReviewResult.UpdateItemId;
                    break;
                default:
                    ShouldAutomaticallyApplyBundle = false;
                    break;
            }
        }

        /// <summary>
        /// Delegates to the mode-specific interactor, which decides how the result is delivered.
        /// </summary>
        private void SetResult(FlexiMvvm.ViewModels.ResultCode resultCode, ComboFlowResult result)
        {
            Interactor.SetResult(resultCode, result);
        }
    }
}
