/*
 * Drives a product customization screen: it loads a product and its modifier state from a mediator
 * keyed by a request id, publishes each new state through a BehaviorSubject to three child view
 * models, and writes the state back on save. Ingredient actions from the full-info child either
 * change the modifiers in place through the customizer or open a size-selection or swap screen,
 * whose result comes back through HandleResult. Every change to CurrentProductInfo goes through
 * SetCurrentProductInfo, which stores a fresh copy and pushes that same copy to subscribers. On
 * leaving, the current customized modifier ids are compared with a baseline captured at load, and
 * a confirmation is asked for when they differ.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Application.Services.Menu;
using WelneRo.BrilaRex.Application.Services.Menu.Mappers;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationFull;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationIncludedIngredients;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationShort;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationState;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SelectSize;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SwapModifier;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization
{
    [Generatable]
    public class ProductCustomizationViewModel : LifecycleViewModelBase<ProductCustomizationParameters>, IViewModelWithLoadingStatus, ILifecycleViewModelWithResultHandler,
        ILifecycleViewModelWithResult<ProductCustomizationResult>
    {
        private readonly INavigationService _navigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly IProductCustomizationMediator _productCustomizationMediator;
        private readonly IModifierMapper _modifierMapper;
        private readonly ISchedulerProvider _schedulerService;

        private readonly IUserInteractionService _userInteractionService;
        private readonly IProductFullCustomizer _productCustomizer;

        /// <summary>
        /// Holds the latest state and replays it to each new subscriber, so children wired up again
        /// on activation receive the current state at once; until a product loads it holds an empty
        /// CurrentProductInfo.
        /// </summary>
        private readonly BehaviorSubject<CurrentProductInfo> _currentProductSubject = new BehaviorSubject<CurrentProductInfo>(new CurrentProductInfo());
        /// <summary>
        /// Modifier state captured at load or reset; NavigateBackAsync and IsCustomizationChanged
        /// use it as the baseline for detecting edits.
        /// </summary>
        private CurrentProductCustomizationInfo _initialCustomizationState;

        private CurrentProductInfo _currentProductInfo;

        private string _title = Strings.ProductCustomization_Title_Text;
        private WelneRo.Framework.Core.Services.Menu.Product _product;
        private CustomizationStateBarViewModel _stateBarViewModel;
        private CustomizationShortInfoViewModel _shortInfoViewModel;
        private CustomizationFullInfoViewModel _fullInfoViewModel;

        public ProductCustomizationViewModel(INavigationService navigationService, IOperationFactory operationFactory,
            IProductCustomizationMediator productCustomizationMediator, IModifierMapper modifierMapper,
            IProductFullCustomizer productCustomizer, IUserInteractionService userInteractionService, ISchedulerProvider schedulerProvider)
        {
            _navigationService = navigationService;
            _operationFactory = operationFactory;
            _productCustomizationMediator = productCustomizationMediator;
            _modifierMapper = modifierMapper;
            _productCustomizer = productCustomizer;
            _userInteractionService = userInteractionService;
            _schedulerService = schedulerProvider;
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public Command NavigateBackCommand => CommandProvider.GetForAsync(NavigateBackAsync);

        public Command ResetCommand => CommandProvider.GetForAsync(ResetActionAsync);

        public Command SaveCommand => CommandProvider.GetForAsync(SaveActionAsync);

        /// <summary>
        /// Hides the subject so consumers cannot push values; because it is a BehaviorSubject, each
        /// subscriber first receives the latest state.
        /// </summary>
        public IObservable<CurrentProductInfo> ProductCustomizationChanged => _currentProductSubject.AsObservable();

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
                RaisePropertyChanged(nameof(Title));
            }
        }

        private CurrentProductCustomizationInfo InitialCustomizationState
        {
            get => _initialCustomizationState;
            set
            {
                if (Equals(_initialCustomizationState, value))
                {
                    return;
                }

                _initialCustomizationState = value;
                RaisePropertyChanged(nameof(InitialCustomizationState));
            }
        }

        public CurrentProductInfo CurrentProductInfo
        {
            get => _currentProductInfo;
            private set
            {
                if (Equals(_currentProductInfo, value))
                {
                    return;
                }

                _currentProductInfo = value;
                RaisePropertyChanged(nameof(CurrentProductInfo));
            }
        }

        private WelneRo.Framework.Core.Services.Menu.Product Product
        {
            get => _product;
            set
            {
                if (Equals(_product, value))
                {
                    return;
                }

                _product = value;
                RaisePropertyChanged(nameof(Product));
            }
        }

        public CustomizationStateBarViewModel StateBarViewModel
        {
            get => _stateBarViewModel;
            private set
            {
                if (Equals(_stateBarViewModel, value))
                {
                    return;
                }

                _stateBarViewModel = value;
                RaisePropertyChanged(nameof(StateBarViewModel));
            }
        }

        public CustomizationShortInfoViewModel ShortInfoViewModel
        {
            get => _shortInfoViewModel;
            private set
            {
                if (Equals(_shortInfoViewModel, value))
                {
                    return;
                }

                _shortInfoViewModel = value;
                RaisePropertyChanged(nameof(ShortInfoViewModel));
            }
        }

        public CustomizationFullInfoViewModel FullInfoViewModel
        {
            get => _fullInfoViewModel;
            private set
            {
                if (Equals(_fullInfoViewModel, value))
                {
                    return;
                }

                _fullInfoViewModel = value;
                RaisePropertyChanged(nameof(FullInfoViewModel));
            }
        }

        private string _requestId;

        /// <summary>
        /// Key for every mediator call and passed on to each child screen; it is null when
        /// InitializeAsync received null parameters.
        /// </summary>
        private string RequestId
        {
            get => _requestId;
            set
            {
                if (string.Equals(_requestId, value, StringComparison.Ordinal))
                {
                    return;
                }

                _requestId = value;
                RaisePropertyChanged(nameof(RequestId));
            }
        }

        public override async Task InitializeAsync(ProductCustomizationParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);
            // Set before the first load because UpdateCurrentProductInfoAsync fetches by this id.
            RequestId = parameters?.RequestId;

            // Children are created before the first load but are only wired to the state stream in
            // ResubscribeProductViewModels; the full-info callback routes ingredient actions into
            // CustomizeIngredient.
            StateBarViewModel = new CustomizationStateBarViewModel(ViewAllAction);
            ShortInfoViewModel = new CustomizationShortInfoViewModel();
            FullInfoViewModel = new CustomizationFullInfoViewModel((customizationParametersToApply) => CustomizeIngredient(customizationParametersToApply));

            await UpdateCurrentProductInfoAsync();
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            // Subscriptions are rebuilt on each activation and registered with
            // LifecycleDisposable, so they are disposed with that lifecycle scope.
            ResubscribeProductViewModels();
        }

        private void ResubscribeProductViewModels()
        {
            // ObserveOn moves delivery to the dispatcher scheduler, so child view models receive
            // states on that scheduler whichever thread pushed them.
            var productStateChanged = ProductCustomizationChanged.ObserveOn(_schedulerService.Dispatcher);
            // The state bar gets the whole CurrentProductInfo, while the short and full views get
            // only its ProductModifiers.
            var customizationStateChanged = productStateChanged.Select(o => o.ProductModifiers);

            // The null-conditional calls skip children that InitializeAsync has not created yet.
            StateBarViewModel?.Init(productStateChanged, LifecycleDisposable);
            ShortInfoViewModel?.Init(customizationStateChanged, LifecycleDisposable);
            FullInfoViewModel?.Init(customizationStateChanged, LifecycleDisposable);
        }

        private async Task UpdateCurrentProductInfoAsync()
        {
            // A null container changes nothing, leaving the previous product, title and state in
            // place.
            var productContainer = await _productCustomizationMediator.GetCurrentProductInfoAsync(RequestId, true);
            if (productContainer != null)
            {
                Product = productContainer.Product;
                // Replaces the default title from the resource strings with the loaded product's
                // name.
                Title = Product.Name;
                // The baseline comes from a second fetch with the same arguments; only its
                // ProductModifiers are kept, for IsCustomizationChanged to compare against.
                var productWithInitialState = await _productCustomizationMediator.GetCurrentProductInfoAsync(RequestId, true);
                InitialCustomizationState = productWithInitialState.CurrentProductInfo.ProductModifiers;
                SetCurrentProductInfo(productContainer.CurrentProductInfo);
            }
        }

        private void CustomizeIngredient(ItemCustomizationParameters customizationParameters)
        {
            if (customizationParameters == null)
            {
                return;
            }

            // The switch matches exact flag values: Remove|ChangeQuantity is a case of its own,
            // and any combination not listed, such as Add|Remove, does nothing.
            switch (customizationParameters.Action)
            {
                case CustomizationActionKind.Add:
                    // Add and remove edit the current modifiers in place, then
                    // SetCurrentProductInfo publishes a copy so subscribers see the new state.
                    _productCustomizer.AddModifier(CurrentProductInfo.ProductModifiers, customizationParameters.Id);
                    SetCurrentProductInfo(CurrentProductInfo);
                    break;
                case CustomizationActionKind.Remove:
                    _productCustomizer.RemoveModifier(CurrentProductInfo.ProductModifiers, customizationParameters.Id);
                    SetCurrentProductInfo(CurrentProductInfo);
                    break;
                case CustomizationActionKind.Remove | CustomizationActionKind.ChangeQuantity:
                    _productCustomizer.RemoveModifierWithSize(CurrentProductInfo.ProductModifiers, customizationParameters.Id);
                    SetCurrentProductInfo(CurrentProductInfo);
                    break;
                case CustomizationActionKind.ChangeQuantity:
                    // Size and swap choices open another screen with this view model as the result
                    // target; the change is applied later in HandleResult only if that screen
                    // returns Ok.
                    _navigationService.NavigateToModifierSizeSelection(this, new ModifierSizeSelectionParameters(RequestId, customizationParameters.Id, CurrentProductInfo));
                    break;
                case CustomizationActionKind.Add | CustomizationActionKind.ChangeQuantity:
                    _navigationService.NavigateToModifierSizeSelection(this, new ModifierSizeSelectionParameters(RequestId, customizationParameters.Id, CurrentProductInfo));
                    break;
                case CustomizationActionKind.Swap:
                    _navigationService.NavigateToModifierSwap(this, new ModifierSwapParameters(RequestId, customizationParameters.Id, CurrentProductInfo));
                    break;
            }
        }

        private void SetCurrentProductInfo(CurrentProductInfo currentProductInfo)
        {
            // The property and the stream receive the same new copy, so after this call
            // CurrentProductInfo and the last value sent to subscribers match.
            var currentProductInfoCopy = currentProductInfo.CreateCopy();
            CurrentProductInfo = currentProductInfoCopy;
            _currentProductSubject.OnNext(currentProductInfoCopy);
        }

        private async Task NavigateBackAsync()
        {
            // With no loaded state or no baseline there is nothing to compare, so it returns
            // Canceled without asking.
            if (CurrentProductInfo == null || InitialCustomizationState == null)
            {
                SetResult(ResultCode.Canceled, new ProductCustomizationResult());
                return;
            }

            // Starts true so an unchanged customization leaves at once; when it has changed, the
            // flyout's answer decides, and false keeps the screen open with no result set.
            var canceled = true;

            if (IsCustomizationChanged())
            {
                canceled = await _userInteractionService.ShowConfirmationFlyoutAsync(
                    Strings.ProductDetails_LeaveConfirmationTitle_Text,
                    Strings.ProductDetails_CustomizationLeaveConfirmationDescription_Text,
                    Strings.ConfirmationDialog_Continue_Button,
                    Strings.ConfirmationDialog_Cancel_Button);
            }

            if (canceled)
            {
                SetResult(ResultCode.Canceled, new ProductCustomizationResult());
            }
        }

        private bool IsCustomizationChanged()
        {
            // Sorting the ids makes the check independent of order: current {5, 2} and baseline
            // {2, 5} both become [2, 5] and count as unchanged, while [2, 2] against [2] differ
            // because duplicates are kept.
            var currentProductModifiers = CurrentProductInfo.ProductModifiers.GetCustomizedModifiers(true).Select(m => m.Id).OrderBy(id => id).ToList();
            // Every customized modifier counts on both the baseline and the current side.
            var changedProductModifiers = InitialCustomizationState.GetCustomizedModifiers(true)
                .Select(m => m.Id).OrderBy(id => id).ToList();
            // Only ids are compared, so two states with the same customized modifier ids count as
            // equal.
            return !currentProductModifiers.SequenceEqual(changedProductModifiers);
        }

        private void ViewAllAction()
        {
            // Reached from the state bar callback set up in InitializeAsync; the next screen
            // receives only the request id.
            _navigationService.NavigateToIncludedIngredients(this, new IncludedIngredientsParameters(RequestId));
        }

        private async Task ResetActionAsync()
        {
            // Re-fetches from the mediator, so both the current state and the baseline return to
            // what is stored under RequestId, and unsaved edits are dropped.
            await UpdateCurrentProductInfoAsync();
        }

        private async Task SaveActionAsync()
        {
            // The current state and loaded product are written back under RequestId and awaited
            // before navigating back, so the mediator holds them by the time the Ok result is
            // delivered.
            var productContainer = new ProductCustomizationContainer
            {
                CurrentProductInfo = CurrentProductInfo,
                Product = Product
            };

            await _productCustomizationMediator.SetCurrentProductInfoAsync(RequestId, productContainer);
            // The result carries only RequestId, not the customized data.
            var result = new ProductCustomizationResult { RequestId = RequestId };
            SetResult(ResultCode.Ok, result);
        }

        public void SetResult(ResultCode resultCode, ProductCustomizationResult result)
        {
            // Every exit, Ok or Canceled, goes back through this call with the given result.
            _navigationService.NavigateBack(this, resultCode, result);
        }

        public void HandleResult(ResultCode resultCode, Result result)
        {
            // Non-Ok results leave the state unchanged; the two checks are independent, so each
            // result type is applied by its own branch.
            if (resultCode == ResultCode.Ok)
            {
                if (result is ModifierSizeSelectionResult modifierSizeFromFamilyResult)
                {
                    // Adds the selected sized modifier or changes the existing one to it, then
                    // republishes so the children refresh.
                    _productCustomizer.AddOrChangeModifierWithSize(CurrentProductInfo.ProductModifiers, modifierSizeFromFamilyResult.SelectedModifierId);
                    SetCurrentProductInfo(CurrentProductInfo);
                }

                if (result is ModifierSwapResult modifierSwapResult)
                {
                    // Replaces the modifier with ModifierToChangeId by the one with
                    // SelectedModifierId, then republishes.
                    _productCustomizer.SwapModifier(CurrentProductInfo.ProductModifiers, modifierSwapResult.ModifierToChangeId, modifierSwapResult.SelectedModifierId);
                    SetCurrentProductInfo(CurrentProductInfo);
                }
            }
        }
    }
}
