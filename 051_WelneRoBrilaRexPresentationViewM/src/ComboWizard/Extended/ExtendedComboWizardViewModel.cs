/*
 * Runs a multi-step combo bundle wizard in which each item of the bundle becomes a numbered step.
 * Picking a step fills the category and product lists, and picking a product either adds it to the
 * bundle or opens product details. InitializeAsync picks a mode-specific interactor and creates
 * the bundle if asked, then releases a completion source. OnActivate waits on that source before
 * it subscribes to the container's bundle-change stream. Each change rebuilds the state bar and
 * the steps, marks filled steps as done, and picks the selected and active step. A flag set by
 * product additions and screen results decides whether a fully filled bundle is applied through
 * the interactor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Core.Services.ComboBundle.Commands;
using WelneRo.Framework.Core.Services.ComboBundle.CreateComboBundle;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.Framework.Presentation.Views.SelectProductFlow;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Application.Analytics;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboFlow;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboReview;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductCategorySelector;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.StateBar;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.StepSelector;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.BrilaRex.Presentation.Navigation;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Extended
{
    public class ExtendedComboWizardViewModel :
        LifecycleViewModelBase<ExtendedComboWizardParameters>,
        ILifecycleViewModelWithResultHandler,
        IViewModelWithLoadingStatus
    {
        /// <summary>
        /// Gates activation until the bundle exists. SetResult may only run once per instance, and
        /// it runs only on the creation success path or the no-creation path. If creation fails,
        /// OnActivate keeps waiting and no bundle changes are observed.
        /// </summary>
        private readonly TaskCompletionSource<bool> _comboBundleCreatedCompletionSource = new TaskCompletionSource<bool>();

        private readonly IOperationFactory _operationFactory;
        private readonly INavigationService _navigationService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IComboBundleContainer _comboProductContainer;
        private readonly ICreateComboBundleCommand _createComboBundleCommand;
        private readonly IAddProductToComboBundleCommand _addProductToComboBundleCommand;
        private readonly IComboWizardMediator _comboWizardMediator;
        private readonly IExtendedComboWizardInteractorFactory _extendedComboWizardInteractorFactory;

        private StepSelectorViewModel _stepSelector;
        private ProductCategorySelectorViewModel _productCategorySelector;
        private ProductSelectorViewModel _productSelector;
        private ComboBundleState _bundleState;
        /// <summary>
        /// Set when a product is added directly or a product flow returns Ok. While it stays set,
        /// every bundle change whose items all have a selection calls ApplyComboBundle. Only
        /// HandleResult clears it.
        /// </summary>
        private bool _shouldAutomaticallyApplyBundle;
        /// <summary>
        /// Holds the id of the step to reselect on the next bundle change. It comes from the start
        /// parameters or from a canceled combo flow or review result. When empty,
        /// RefreshSelectedStep falls back to the first incomplete step.
        /// </summary>
        private string _selectedComboBundleItemId;
        private IExtendedComboWizardInteractor _interactor;
        private bool _isSuggestedSell;

        public ExtendedComboWizardViewModel(
            IOperationFactory operationFactory,
            INavigationService navigationService,
            IUserInteractionService userInteractionService,
            ISchedulerProvider schedulerProvider,
            IComboBundleContainer comboProductContainer,
            ICreateComboBundleCommand createComboBundleCommand,
            IAddProductToComboBundleCommand addProductToComboBundleCommand,
            IComboWizardMediator comboWizardMediator,
            IExtendedComboWizardInteractorFactory extendedComboWizardInteractorFactory)
        {
            _operationFactory = operationFactory;
            _navigationService = navigationService;
            _userInteractionService = userInteractionService;
            _schedulerProvider = schedulerProvider;
            _comboProductContainer = comboProductContainer;
            _createComboBundleCommand = createComboBundleCommand;
            _addProductToComboBundleCommand = addProductToComboBundleCommand;
            _comboWizardMediator = comboWizardMediator;
            _extendedComboWizardInteractorFactory = extendedComboWizardInteractorFactory;

            // The child selectors receive this class's private handlers as callbacks, so their
            // commands run SelectStepAsync, SelectProductCategoryAsync and SelectProductAsync
            // here.
            StepSelector = new StepSelectorViewModel(SelectStepAsync);
            ProductCategorySelector = new ProductCategorySelectorViewModel(SelectProductCategoryAsync);
            ProductSelector = new ProductSelectorViewModel(SelectProductAsync);
            StateBar = new StateBarViewModel();
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Wraps the same SelectStepAsync handler that StepSelector gets. RefreshSelectedStep
        /// executes it so that a programmatic selection takes the same path as a tap.
        /// </summary>
        public Command<StepSelectorItemViewModel> SelectStepCommand => CommandProvider.GetForAsync<StepSelectorItemViewModel>(SelectStepAsync, null, nameof(SelectStepCommand));

        public Command NavigateBackCommand => CommandProvider.GetForAsync(NavigateBackAsync, null, nameof(NavigateBackCommand));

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
                RaisePropertyChanged(nameof(StepSelector));
            }
        }

        public ProductCategorySelectorViewModel ProductCategorySelector
        {
            get => _productCategorySelector;
            private set
            {
                if (Equals(_productCategorySelector, value))
                {
                    return;
                }

                _productCategorySelector = value;
                RaisePropertyChanged(nameof(ProductCategorySelector));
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
                RaisePropertyChanged(nameof(ProductSelector));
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
                // Title has no setter and is derived from BundleState, so its change is raised
                // here to keep bindings in sync.
                RaisePropertyChanged(nameof(Title));
                RaisePropertyChanged(nameof(BundleState));
            }
        }

        /// <summary>
        /// Gives an empty string until a bundle with a name has arrived.
        /// </summary>
        public string Title => BundleState?.Bundle?.Name ?? string.Empty;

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
                RaisePropertyChanged(nameof(ShouldAutomaticallyApplyBundle));
            }
        }

        private string SelectedComboBundleItemId
        {
            get => _selectedComboBundleItemId;
            set
            {
                // Uses an ordinal comparison. Two nulls count as equal, so clearing an already
                // empty id raises nothing.
                if (string.Equals(_selectedComboBundleItemId, value, StringComparison.Ordinal))
                {
                    return;
                }

                _selectedComboBundleItemId = value;
                RaisePropertyChanged(nameof(SelectedComboBundleItemId));
            }
        }

        private IExtendedComboWizardInteractor Interactor
        {
            get => _interactor;
            set
            {
                if (Equals(_interactor, value))
                {
                    return;
                }

                _interactor = value;
                RaisePropertyChanged(nameof(Interactor));
            }
        }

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
                RaisePropertyChanged(nameof(IsSuggestedSell));
            }
        }

        public override async Task InitializeAsync(ExtendedComboWizardParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            ComboWizardMode mode = parameters.Mode;
            // The interactor must be created and given this view model before anything else runs.
            // NavigateBackAsync, Activate, ApplyComboBundle and SetResult all go through it.
            Interactor = _extendedComboWizardInteractorFactory.GetInteractor(mode);
            Interactor.Init(this);

            // When no bundle is created, the container is expected to hold one already, so the
            // gate opens at once.
            if (parameters.ShouldCreateBundle)
            {
                await CreateComboBundleAsync(parameters.ComboBundleTypeId);
            }
            else
            {
                ComboBundleCreatedSuccessfully();
            }

            // These are assigned only after creation has been awaited. A bundle change that
            // arrives during creation would therefore not yet see the requested item id.
            SelectedComboBundleItemId = parameters.UpdateItemId;
            IsSuggestedSell = parameters.IsSuggestedSell;
        }

        /// <summary>
        /// Declared async void, so an exception after the await is not returned to the caller. Back
        /// navigation is subscribed before the await so that it works while creation is still
        /// pending.
        /// </summary>
        protected override async void OnActivate()
        {
            base.OnActivate();
            _comboWizardMediator.HandleNavigateBackInteraction.RequestedWeakSubscribe(HandleNavigateBack_Requested)
                .TrackBy(LifecycleDisposable);

            await _comboBundleCreatedCompletionSource.Task;

            // Subscription work runs on the task pool, while notifications come back on the
            // dispatcher. Bound properties and child view models are therefore only touched on the
            // UI thread.
            var comboBundleChanged = _comboProductContainer.ComboBundleChanged.SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher);

            comboBundleChanged.Subscribe(ComboBundle_Changed).TrackBy(LifecycleDisposable);

            // The interactor gets the same scheduled stream and the lifecycle disposable. Its
            // subscriptions then end together with this view model's own subscriptions.
            Interactor.Activate(comboBundleChanged, LifecycleDisposable);
        }

        private void HandleNavigateBack_Requested(object sender, EventArgs e)
        {
            // Goes through the command instead of calling NavigateBackAsync directly, so the
            // command's async execution handling applies.
            NavigateBackCommand?.Execute();
        }

        private async Task NavigateBackAsync()
        {
            await Interactor.NavigateBackAsync();
        }

        private void ComboBundle_Changed(ComboBundleState comboBundleState)
        {
            // Skips states without a bundle; the previous BundleState, steps and state bar then
            // stay as they were.
            if (comboBundleState == null || comboBundleState.Bundle == null)
            {
                return;
            }

            ComboBundle comboBundle = comboBundleState.Bundle;

            BundleState = comboBundleState;

            // The order matters here. Steps are rebuilt first, completion is then copied from the
            // bundle, and only then are the selected and active steps chosen, because both choices
            // read IsCompleted.
            SetupStateBar(comboBundle);

            IEnumerable<StepSelectorItemViewModel> stepItems = MapSteps(comboBundle);

            SetupSteps(stepItems);

            SynchronizeCompletedSteps(comboBundle);

            RefreshSelectedStep();

            RefreshActiveStep();

            // Preselects the first category only while some step is still open. A fully filled
            // bundle keeps the current category selection.
            if(!StepSelector.Steps.All(x=>x.IsCompleted))
            {
                SelectProductCategory(ProductCategorySelector.ProductCategories.FirstOrDefault());
            }

            if (ShouldAutomaticallyApplyBundle)
            {
                // The bundle is applied only when every item has a selection. For example, with
                // two of three items filled, the call waits for the next change.
                if (comboBundle.Items.All(item => item.SelectedItem != null))
                {
                    Interactor.ApplyComboBundle(default);
                }
            }
        }

        /// <summary>
        /// Selections are assigned to steps by position: each selected bundle item completes the
        /// step at the same index. This relies on steps being rebuilt fresh just before,
        /// from the same Items in the same order. If Items is null, the foreach throws, because the
        /// null-conditional only guards the Where call.
        /// </summary>
        private void SynchronizeCompletedSteps(ComboBundle comboBundle)
        {
            // The index is captured before filtering, so it still matches the step position after
            // unselected items are dropped.
            foreach (var bundleItem in comboBundle.Items?.Select((item, index) => new { item, index })
                         .Where(entry => entry.item.SelectedItem != null).ToList())
            {
                StepSelector.Steps.ElementAt(bundleItem.index).Complete(bundleItem.item.SelectedItem);
            }
        }

        /// <summary>
        /// Picks the step to show in this priority: the requested item id, then the first
        /// incomplete step, then the last step. For example, with three steps, the first two done
        /// and no id, step 3 is chosen. If all are done, or the id isn't found, the last step is
        /// chosen.
        /// </summary>
        private void RefreshSelectedStep()
        {
            StepSelectorItemViewModel selectedStep = null;

            if (!string.IsNullOrEmpty(SelectedComboBundleItemId))
            {
                selectedStep = StepSelector.Steps.FirstOrDefault(item => item.Id == SelectedComboBundleItemId);
            }
            else
            {
                selectedStep = StepSelector.Steps.FirstOrDefault(item => !item.IsCompleted);
            }

            if (selectedStep == null)
            {
                selectedStep = StepSelector.Steps.LastOrDefault();
            }

            if (selectedStep != null)
            {
                SelectStepCommand.Execute(selectedStep);
            }
        }

        /// <summary>
        /// The active step is always the first incomplete one. When every step is complete, the
        /// previous active step is left unchanged.
        /// </summary>
        private void RefreshActiveStep()
        {
            StepSelectorItemViewModel activeStep = StepSelector.Steps.FirstOrDefault(item => !item.IsCompleted);

            if (activeStep != null)
            {
                StepSelector.UpdateActiveStep(activeStep);
            }
        }

        private async Task CreateComboBundleAsync(string comboBundleId)
        {
            CreateComboBundleRequest request =
                new CreateComboBundleRequest(comboBundleId, null);

            // Shows loading while the bundle is created and is canceled with the lifecycle token.
            // Only success opens the activation gate.
            await _operationFactory.Create(this).WithLoadingNotification()
                .WithExpressionAsync(token => _createComboBundleCommand.InvokeAsync(request, token))
                .OnSuccess(ComboBundleCreatedSuccessfully).ExecuteAsync(LifecycleCancellationToken);
        }

        private void ComboBundleCreatedSuccessfully()
        {
            _comboBundleCreatedCompletionSource.SetResult(true);
        }

        private void SetupStateBar(ComboBundle bundle)
        {
            StateBar.UpdatePrice(bundle.Price);

            // Calories can stay null, and the state bar is given null in that case.
            double? calories = CalculateCalories(bundle);
            StateBar.UpdateCalories(calories);

            double? additionalPrice = bundle.CalculateAdditionalPrice();
            StateBar.UpdateAdditionalPrice(additionalPrice);

            var totalPrice = bundle.CalculateTotalPrice();
            StateBar.UpdatePrice(totalPrice);
        }

        /// <summary>
        /// Sums the calories of the selected items, with missing values counted as zero. For
        /// example, [200, null, 350] gives 550. The result is null when no selected item has
        /// calories or nothing is selected.
        /// </summary>
        private double? CalculateCalories(ComboBundle bundle)
        {
            double? totalCalories = null;

            var caloriesCollection = bundle.Items.Where(item => item.SelectedItem != null)
                .Select(item => CalculateBundleMenuItemCalories(item.SelectedItem)).ToList();

            if (caloriesCollection.Any(c => c != null))
            {
                totalCalories = caloriesCollection.Sum(item => item.GetValueOrDefault());
            }

            return totalCalories;
        }

        private double? CalculateBundleMenuItemCalories(ComboBundleMenuItem bundleMenuItem)
        {
            double? calories = bundleMenuItem.Calories;

            return calories;
        }


        /// <summary>
        /// Builds one step per bundle item in item order and labels it with its 1-based position.
        /// For three items the flag pairs are (false, true), (true, true) and (true, false). A
        /// single item gets (false, false).
        /// </summary>
        private IEnumerable<StepSelectorItemViewModel> MapSteps(ComboBundle comboBundle)
        {
            var stepItems = new List<StepSelectorItemViewModel>();

            for (var index = 0; index < comboBundle.Items.Count; index++)
            {
                ComboBundleItem comboBundleItem = comboBundle.Items[index];

                string description = (index + 1).ToString();

                var stepItem = StepSelectorItemViewModel.Create(comboBundleItem, description, index != 0,
                    index != comboBundle.Items.Count - 1);
                stepItems.Add(stepItem);
            }

            return stepItems;
        }
        private void SetupSteps(IEnumerable<StepSelectorItemViewModel> steps)
        {
            StepSelector.SetupSteps(steps.ToList());
        }

        /// <summary>
        /// Ignores a null step. Categories and products are both filled from the step's
        /// SuitableProducts, so the two lists stay consistent.
        /// </summary>
        private async Task SelectStepAsync(StepSelectorItemViewModel stepItem)
        {
            if (stepItem != null)
            {
                StepSelector.UpdateSelectedStep(stepItem);

                ProductCategorySelector.SetupCategories(stepItem.SuitableProducts);

                ProductSelector.SetupProducts(stepItem.SuitableProducts);

                // For a completed step, the chosen product is highlighted, and the view is asked
                // to scroll to its category group and its position in that group. Ids are matched
                // case-insensitively here.
                if (stepItem.IsCompleted)
                {
                    ProductSelector.RefreshSelectedProduct(stepItem.ProductId);

                    var group = ProductSelector.Products.FirstOrDefault(group =>
                        group.Key is ProductCategoryItemViewModel &&
                        group.Any(p => string.Equals(p.Id, stepItem.ProductId, StringComparison.OrdinalIgnoreCase)));

                    var productItem = group?.FirstOrDefault(p =>
                        string.Equals(p.Id, stepItem.ProductId, StringComparison.OrdinalIgnoreCase));

                    // When no group matches, group is null and the item index passed is null too.
                    var parameters =   new DisplayProductItemParameters(ProductSelector.Products.IndexOf(group), group?.IndexOf(productItem));

                    ProductSelector.DisplayCategoryInteraction.RaiseRequested(parameters);
                }
              
                // Runs for every non-null step, whether completed or not, so the container always
                // tracks the step on screen.
                _comboProductContainer.UpdateCurrentItem(stepItem.Id);
            }
        }

        /// <summary>
        /// Skips null, which happens when there are no categories. Otherwise it goes through the
        /// selector's command, which calls SelectProductCategoryAsync.
        /// </summary>
        private void SelectProductCategory(ProductCategoryItemViewModel categoryItem)
        {
            if (categoryItem != null)
            {
                ProductCategorySelector.SelectCategoryCommand.Execute(categoryItem);
            }
        }

        /// <summary>
        /// Keeps a single selection by clearing whichever category was marked before. categoryItem
        /// must not be null. The method does its work synchronously and returns a completed task.
        /// </summary>
        private Task SelectProductCategoryAsync(ProductCategoryItemViewModel categoryItem)
        {
            var previouslySelected = ProductCategorySelector.ProductCategories.FirstOrDefault(item => item.IsSelected);

            if (previouslySelected != null)
            {
                previouslySelected.IsSelected = false;
            }

            categoryItem.IsSelected = true;

            // The category is matched to its product group by Id with ordinal equality. When there
            // is no group, no scroll is requested, but the impression is still tracked with a null
            // group.
            var group = ProductSelector.Products.FirstOrDefault(group =>
                group.Key is ProductCategoryItemViewModel item && item.Id == categoryItem.Id);

            if (group != null)
            {
                var parameters = new DisplayProductItemParameters(ProductSelector.Products.IndexOf(group), null);

                ProductSelector.DisplayCategoryInteraction.RaiseRequested(parameters);
            }

            AppAnalytics.Instance.TrackImpression(group, IsSuggestedSell);
            
            return Task.CompletedTask;
        }

        private async Task SelectProductAsync(ProductItemViewModel productItem)
        {
            // Products with display mode None are added directly with quantity 1. The flag is set
            // first, so the bundle change caused by the addition can apply a now complete bundle.
            if (productItem.Mode == ComboBundleMenuItemDisplayMode.None)
            {
                ShouldAutomaticallyApplyBundle = true;

                AddProductRequest addProductRequest = new AddProductRequest(
                    null, productItem.Id, 1, string.Empty, null,
                    productItem.Name, null, null,
                    productItem.Cost, productItem.Calories, false);

                // Uses a default cancellation token, so the add is not canceled when the lifecycle
                // ends.
                await _operationFactory.Create(this).WithLoadingNotification()
                    .WithExpressionAsync(c =>
                        _addProductToComboBundleCommand.InvokeAsync(addProductRequest, default))
                    .OnSuccessAsync((_, token) =>
                        ProductAddedAsync(addProductRequest, token))
                    .ExecuteAsync(default);
            }
            else if (productItem.Mode == ComboBundleMenuItemDisplayMode.Simple)
            {
                NavigateToProductDetails(productItem);
            }
            else
            {
                NavigateToProductDetails(productItem);
            }

            // Track item selection
            AppAnalytics.Instance.TrackSelectItem(productItem, _comboProductContainer, ProductCategorySelector,
                IsSuggestedSell);
        }

        /// <summary>
        /// Reports the added product as an analytics event, with the quantity as text, for example
        /// "1". It completes at once.
        /// </summary>
        private Task ProductAddedAsync(AddProductRequest addProductRequest, CancellationToken cancellationToken)
        {
            var model = new ComboEventModel
            {
                ItemId = addProductRequest.ProductId,
                ItemName = addProductRequest.Name,
                Quantity = addProductRequest.Quantity.ToString()
            };

            BrilaRex.Application.AnalyticsExtensions.TrackChoose2(WelneRo.Framework.Application.Analytics.Analytics.Current, model);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Needs a bundle to have arrived already, because BundleState.Bundle is dereferenced
        /// without a check. Missing calories and cost become 0.
        /// </summary>
        private void NavigateToProductDetails(ProductItemViewModel productItem)
        {
            ProductDetailsParameters parameters =
                new ProductDetailsParameters(productItem.Id, ProductDetailsMode.ExtendedComboBundle)
                {
                    ProductName = productItem.Name,
                    ImageUrl = productItem.ImageUrl,
                    Calories = productItem.Calories.GetValueOrDefault(),
                    Cost = productItem.Cost.GetValueOrDefault(),
                    Title = StepSelector.SelectedStep?.Description,
                    ComboBundleId = BundleState.Bundle.BundleTypeId,
                };

            // If the product is already chosen for some item, its modifiers and size are passed on
            // so the details screen opens with that choice.
            var bundleMenuItem = BundleState.Bundle.Items.FirstOrDefault(item => item.SelectedItem != null && item.SelectedItem.Id == productItem.Id);

            if (bundleMenuItem != null)
            {
                parameters.Modifiers = bundleMenuItem.SelectedItem.SelectedModifiers?.Select(item => item.Id)
                    .ToArray();
                parameters.SizeId = bundleMenuItem.SelectedItem.SelectedSizeId;
            }

            _navigationService.NavigateToProductDetails(this, parameters);
        }

        /// <summary>
        /// Searches level by level. A whole level is checked before the children of all its items
        /// are searched. For example, an id found only in a grandchild is reached on the third
        /// call. It returns null once a level has no children left.
        /// </summary>
        private ComboBundleMenuItem FindBundleMenuItem(IEnumerable<ComboBundleMenuItem> productItems, string itemId)
        {
            var selectedBundleModifier = productItems.FirstOrDefault(item => item.Id == itemId);

            if (selectedBundleModifier == null)
            {
                var directSubitems = productItems.Where(item => item.Items != null && item.Items.Any())
                    .SelectMany(item => item.Items).ToList();

                if (!directSubitems.Any())
                {
                    return null;
                }

                return FindBundleMenuItem(directSubitems, itemId);
            }

            return selectedBundleModifier;
        }

        /// <summary>
        /// These results come back from screens this wizard opened. Only an Ok product flow turns
        /// automatic apply on. A non-Ok product flow leaves the flag as it was.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            if (result is SelectProductFlowResult)
            {
                if(resultCode == ResultCode.Ok)
                {
                    ShouldAutomaticallyApplyBundle = true;
                    return;
                }
            }
            else if (result is ComboFlowResult comboFlowResult)
            {
                ShouldAutomaticallyApplyBundle = false;

                if (resultCode == ResultCode.Ok)
                {
                    // An Ok combo flow result is passed on to the interactor, which completes the
                    // wizard with it.
                    SetResult(ResultCode.Ok, comboFlowResult);
                }
                else if (resultCode == ResultCode.Canceled)
                {
                    // On cancel, the item being edited is restored so that the next bundle change
                    // reselects its step.
                    SelectedComboBundleItemId = comboFlowResult.UpdateItemId;
                }
            }
            else if (result is ComboReviewResult comboReviewResult)
            {
                ShouldAutomaticallyApplyBundle = false;
                SelectedComboBundleItemId = comboReviewResult.UpdateItemId;
            }
            else
            {
                ShouldAutomaticallyApplyBundle = false;
            }
        }

        /// <summary>
        /// Goes through the interactor, whose mode decides how the result is delivered.
        /// </summary>
        private void SetResult(ResultCode resultCode, ComboFlowResult result)
        {
            Interactor.SetResult(resultCode, result);
        }
    }
}
