/*
 * Runs the upsell picker screen. Initialize flattens all groups into one Items list and preselects
 * the rows whose ProductId was passed in. The toggle command adds rows to or removes them from a
 * private selection list. Continue or Cancel ends the screen by sending an UpsellPickerResult back
 * through the ordering navigation service. SelectItem and DeselectItem change the selection list
 * and each row's IsSelected flag together, and they re-evaluate ContinueCommand after every
 * change, so it is enabled only while something is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Ordering.Legacy.Navigation;
using WelneRo.Framework.Ordering.Legacy.Resources;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Ordering.Legacy.Upsells.Views
{
    public sealed class UpsellPickerViewModel :
        FrameworkViewModelBase<UpsellPickerParameters>,
        ILifecycleViewModelWithResult<UpsellPickerResult>,
        IViewModelWithLoadingStatus
    {
        private readonly IOrderingNavigationService _orderingNavigationService;
        /// <summary>
        /// Selected rows, in the order they were selected; Continue returns items in this order,
        /// not in display order.
        /// </summary>
        private readonly List<UpsellPickerItemViewModel> _selectedItemViewModels = new List<UpsellPickerItemViewModel>();

        public UpsellPickerViewModel(IOrderingNavigationService orderingNavigationService)
        {
            if (orderingNavigationService == null) throw new ArgumentNullException(nameof(orderingNavigationService));
            _orderingNavigationService = orderingNavigationService;
        }

        public Command<UpsellPickerItemViewModel> ToggleItemSelectionCommand =>
            CommandProvider.Get<UpsellPickerItemViewModel>(ToggleItemSelection);

        public Command ContinueCommand => CommandProvider.Get(Continue, CanContinue);

        public Command CancelCommand => CommandProvider.Get(Cancel);

        public string Title { get; } = Strings.UpsellPicker_Title;

        public string CancelText { get; } = Strings.UpsellPicker_Cancel;

        public string ContinueText { get; } = Strings.UpsellPicker_Continue;

        public ObservableCollection<UpsellPickerItemViewModel> Items { get; } =
            new ObservableCollection<UpsellPickerItemViewModel>();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public override void Initialize(UpsellPickerParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);
            // SelectMany keeps group order; for example, group A with p1 and p2 plus group B with
            // p3 gives rows p1, p2, p3.
            var itemViewModels = UpsellPickerItemViewModel.CreateRange(parameters.UpsellGroups.SelectMany(upsellGroup => upsellGroup.Items));
            Items.AddRange(itemViewModels);
            var selectedProductIds = parameters.SelectedProductIds;
            PreselectItems(Items, selectedProductIds);
        }

        private void PreselectItems(IEnumerable<UpsellPickerItemViewModel> items, IEnumerable<string> selectedProductIds)
        {
            // Copied to an array once before the loop. If the same product id appears in two
            // groups, both rows are preselected; for example, ids ["p3"] select only row p3.
            var selectedProductIdArray = selectedProductIds.ToArray();
            foreach (var item in items)
            {
                if (selectedProductIdArray.Contains(item.ProductId))
                {
                    SelectItem(item);
                }
            }
        }

        private void ToggleItemSelection(UpsellPickerItemViewModel itemViewModel)
        {
            if (!_selectedItemViewModels.Contains(itemViewModel))
            {
                SelectItem(itemViewModel);
            }
            else
            {
                DeselectItem(itemViewModel);
            }
        }

        private void SelectItem(UpsellPickerItemViewModel itemViewModel)
        {
            // This guard makes repeated selection harmless, so preselection and toggling can never
            // add a row twice.
            if (!_selectedItemViewModels.Contains(itemViewModel))
            {
                _selectedItemViewModels.Add(itemViewModel);
                itemViewModel.IsSelected = true;
                // Makes the UI re-query CanContinue, whose answer changes when the list goes
                // between empty and non-empty.
                ContinueCommand.RaiseCanExecuteChanged();
            }
        }

        private void DeselectItem(UpsellPickerItemViewModel itemViewModel)
        {
            _selectedItemViewModels.Remove(itemViewModel);
            itemViewModel.IsSelected = false;
            ContinueCommand.RaiseCanExecuteChanged();
        }

        private void Continue()
        {
            var selectedUpsells = _selectedItemViewModels.Select(selectedItemViewModel => selectedItemViewModel.Item);
            // The Select is lazy, and UpsellPickerResult's constructor calls ToList on it, which
            // captures the selection at this moment.
            SetResult(ResultCode.Ok, new UpsellPickerResult(selectedUpsells));
        }

        private bool CanContinue()
        {
            return _selectedItemViewModels.Any();
        }

        private void Cancel()
        {
            // Cancel is always allowed and reports Canceled with an empty item list, so the caller
            // receives a result object either way.
            SetResult(ResultCode.Canceled, new UpsellPickerResult(Enumerable.Empty<UpsellGroupItem>()));
        }

        public void SetResult(ResultCode resultCode, UpsellPickerResult result)
        {
            _orderingNavigationService.NavigateBack(this, resultCode, result);
        }
    }
}
