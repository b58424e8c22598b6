/*
 * Drives the upsell picker screen. On initialization it registers itself with the interactor,
 * fills Items from the passed upsells or from the interactor, and then reports the shown items to
 * analytics. Selecting a row asks the interactor to select that item and then reloads the list.
 * Canceling, or a refresh that leaves the list empty, navigates back with a Canceled code and an
 * empty result through SetResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Ordering.Navigation;
using WelneRo.Framework.Ordering.Resources;
using WelneRo.Framework.Views;
using WelneRo.Framework.FeatureToggles;

namespace WelneRo.Framework.Ordering.Upsells.Views
{
    public sealed class UpsellPickerViewModel : FrameworkViewModelBase<UpsellPickerParameters>, ILifecycleViewModelWithResult<UpsellPickerResult>, IViewModelWithLoadingStatus
    {
        private readonly IOperationFactory _operationFactory;
        private readonly IOrderingNavigationService _orderingNavigationService;
        private readonly IUpsellPickerInteractor _upsellPickerInteractor;
        private readonly IFeatureTogglesService _featureTogglesService;
        private readonly List<UpsellPickerItemViewModel> _selectedItemViewModels = new List<UpsellPickerItemViewModel>();

        public string Title { get; } = Strings.UpsellPicker_Title;

        public string CancelText { get; } = Strings.UpsellPicker_Cancel;

        private readonly string _continueText = Strings.UpsellPicker_Continue;

        public ObservableCollection<UpsellPickerItemViewModel> Items { get; } = new ObservableCollection<UpsellPickerItemViewModel>();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public UpsellPickerViewModel(
            IOperationFactory operationFactory,
            IOrderingNavigationService orderingNavigationService,
            IUpsellPickerInteractor upsellPickerInteractor,
            IFeatureTogglesService featureTogglesService)
        {
            if (operationFactory is null)
            {
                throw new ArgumentNullException(nameof(operationFactory));
            }
            if (orderingNavigationService is null)
            {
                throw new ArgumentNullException(nameof(orderingNavigationService));
            }
            if (upsellPickerInteractor is null)
            {
                throw new ArgumentNullException(nameof(upsellPickerInteractor));
            }
            if (featureTogglesService is null)
            {
                throw new ArgumentNullException(nameof(featureTogglesService));
            }

            _operationFactory = operationFactory;
            _orderingNavigationService = orderingNavigationService;
            _upsellPickerInteractor = upsellPickerInteractor;
            _featureTogglesService = featureTogglesService;
        }

        /// <summary>
        /// Wraps the async handler, so the selection and the reload that follows run as one awaited
        /// operation.
        /// </summary>
        public Command<UpsellPickerItemViewModel> SelectItemCommand => CommandProvider.GetForAsync<UpsellPickerItemViewModel>(SelectItemAsync);

        public Command CancelCommand => CommandProvider.Get(Cancel);

        public override async Task InitializeAsync(UpsellPickerParameters parameters, bool recreated)
        {
            // Base initialization runs first, and the interactor receives this view model before
            // the list is loaded or fetched.
            await base.InitializeAsync(parameters, recreated);

            _upsellPickerInteractor.Initialize(this);

            // Upsells deserializes the bundle on each read, so this check and the refresh each
            // build a separate collection. A null list means none were passed, so they are fetched
            // from the interactor instead.
            if (parameters.Upsells != null)
            {
                RefreshUpsellItems(parameters.Upsells);
            }
            else
            {
                await ReloadUpsellsAsync();
            }

            // Tracking runs after loading, so it reports the final Items. If an empty list already
            // triggered Cancel, Items is empty and TrackImpression sends nothing.
            AppAnalytics.Instance.TrackImpression(Items);

            // Only the view-item event depends on the feature toggle; the impression is sent
            // regardless.
            if (_featureTogglesService.IsAnalyticsNapkynChangesEnabled())
            {
                AppAnalytics.Instance.TrackViewItem(Items);
            }
        }

        private async Task ReloadUpsellsAsync()
        {
            var upsells = await _upsellPickerInteractor.GetUpsellsAsync();

            RefreshUpsellItems(upsells);
        }

        private void RefreshUpsellItems(IReadOnlyCollection<UpsellItem> upsells)
        {
            // All row view models are built before Clear, so an exception in CreateRange leaves
            // the current Items unchanged.
            var itemViewModels = UpsellPickerItemViewModel.CreateRange(upsells);
            Items.Clear();
            Items.AddRange(itemViewModels);

            // An empty list closes the picker. For example, if the reload after a selection
            // returns zero upsells, the picker navigates back as Canceled.
            if (!Items.Any())
            {
                Cancel();
            }
        }

        private async Task SelectItemAsync(UpsellPickerItemViewModel itemViewModel)
        {
            // Selecting does not return a result: the picker stays open and shows the reloaded
            // list, and closes only if that list is empty.
            await _upsellPickerInteractor.SelectUpsellAsync(itemViewModel.Item);
            await ReloadUpsellsAsync();
        }

        private void Cancel()
        {
            // The empty UpsellPickerResult carries no upsell in its bundle.
            SetResult(ResultCode.Canceled, new UpsellPickerResult());
        }

        /// <summary>
        /// Navigation back is done by the ordering navigation service, which receives this view
        /// model together with the code and the result.
        /// </summary>
        public void SetResult(ResultCode resultCode, UpsellPickerResult result)
        {
            _orderingNavigationService.NavigateBack(this, resultCode, result);
        }
    }
}
