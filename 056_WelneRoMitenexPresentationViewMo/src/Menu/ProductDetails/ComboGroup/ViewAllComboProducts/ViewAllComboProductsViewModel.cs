/*
 * Lists the products of one combo group and tracks which one the user picks, leaving navigation
 * and results to an interactor. InitializeAsync registers HandleSelectComboBundleItem as the
 * interactor's selection callback. It then loads the combo bundle state, turns the matching
 * group's available items into item view models and marks the item already selected. Item taps go
 * to the interactor, which reports choices back through that callback. The callback then builds
 * the pending result and updates every item's selection, and Back hands that pending result to the
 * interactor.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectModifier;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup.ViewAllComboProducts
{
    public class ViewAllComboProductsViewModel
        : LifecycleViewModelBase<ViewAllComboProductsParameters>, ILifecycleViewModelWithResultHandler, ILifecycleViewModelWithResult<ViewAllComboProductsResult>
    {
        private readonly IViewAllComboProductsInteractor _viewAllComboProductsInteractor;

        /// <summary>
        /// Filled only during InitializeAsync, in the order of the group's AvailableItems.
        /// </summary>
        public ObservableCollection<ComboProductItemViewModel> ProductItems { get; } = new ObservableCollection<ComboProductItemViewModel>();

        public ViewAllComboProductsViewModel(IViewAllComboProductsInteractor viewAllComboProductsInteractor)
        {
            _viewAllComboProductsInteractor = viewAllComboProductsInteractor;
        }

        public Command BackCommand => CommandProvider.Get(Back, null, nameof(BackCommand));

        public Command<ComboProductItemViewModel> SelectComboProductItemCommand => CommandProvider.Get<ComboProductItemViewModel>(SelectComboProductItem, null, nameof(SelectComboProductItemCommand));

        private string _title;
        public string Title
        {
            get => _title; private set
            {
                // An ordinal comparison skips the change notification when the same title,
                // including null, is set again.
                if (string.Equals(_title, value, StringComparison.Ordinal))
                    return;

                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        /// <summary>
        /// Stays null until the selection callback finds a matching product, so Back may pass null.
        /// </summary>
        private ViewAllComboProductsResult _selectedItemResult;
        private ViewAllComboProductsResult SelectedItemResult
        {
            get => _selectedItemResult; set
            {
                if (Equals(_selectedItemResult, value))
                    return;

                _selectedItemResult = value;
                // BackCommand is announced as changed along with the result it will hand on.
                RaisePropertyChanged(nameof(BackCommand));
                RaisePropertyChanged(nameof(SelectedItemResult));
            }
        }

        public override async Task InitializeAsync(ViewAllComboProductsParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated); 

            // This runs on every initialization, even when parameters are null or carry no
            // BundleId.
            _viewAllComboProductsInteractor.Initialize(HandleSelectComboBundleItem, this);

            // With null parameters nothing is loaded and Title keeps its earlier value.
            if (parameters != null)
            {
                if (!string.IsNullOrEmpty(parameters.BundleId))
                {
                    var comboBundleState = await _viewAllComboProductsInteractor.GetComboBundleState();

                    if (comboBundleState != null)
                    {
                        // FirstOrDefault can yield null when no group has the given BundleId, in
                        // which case no items are added and nothing is selected.
                        var bundleGroup = comboBundleState.Bundle.Items.FirstOrDefault(item => item.Id == parameters.BundleId);

                        var itemViewModels = bundleGroup?.AvailableItems.Select(item =>
                            ComboProductItemViewModel.Create(item, bundleGroup.Id)).ToList();

                        if (itemViewModels != null)
                            ProductItems.AddRange(itemViewModels);

                        var selectedItem = bundleGroup?.SelectedItem;

                        if (selectedItem != null)
                        {
                            // A product matches if its own Id or the Id of one of its nested items
                            // equals the selected Id, so a nested choice still marks its parent.
                            var comboBundleMenuItem = ProductItems.FirstOrDefault(item => item.Id == selectedItem.Id
                                || item.Items.FirstOrDefault(subItem => subItem.Id == selectedItem.Id) != null);

                            comboBundleMenuItem?.SetSelection(selectedItem);
                        }
                    }
                }
                // This sits outside the BundleId check, so the title is set even when no items
                // were loaded.
                Title = parameters.ComboGroupTitle;
            }
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // LifecycleDisposable is passed in so the interactor's activation can be tied to this
            // view model's lifecycle.
            _viewAllComboProductsInteractor.Activate(LifecycleDisposable);
        }

        public void HandleResult(ResultCode resultCode, Result result)
        {
            // Results from screens opened from here go straight to the interactor.
            _viewAllComboProductsInteractor.HandleResult(resultCode, result);
        }

        private void HandleSelectComboBundleItem(UpdateSelectedItemRequest updateSelectedItemRequest)
        {
            // A null SelectedItem matches no product, so no result is built. This lookup compares
            // against SingleComboBundleMenuItem.Id, while initialization compares against item.Id.
            var comboProductItemViewModel = ProductItems.FirstOrDefault(item =>
                updateSelectedItemRequest.SelectedItem != null
                && (updateSelectedItemRequest.SelectedItem.Id == item.SingleComboBundleMenuItem.Id
                || item.Items.Any(x => x.Id == updateSelectedItemRequest.SelectedItem.Id)));

            if (comboProductItemViewModel != null)
                BuildSelectItemResult(comboProductItemViewModel, updateSelectedItemRequest);

            // Every item gets the new selection, not only the matched one, so each can compare it
            // against its own contents, null included.
            foreach (var item in ProductItems)
            {
                item.SetSelection(updateSelectedItemRequest.SelectedItem);
            }
        }

        private void Back()
        {
            // The pending result from the latest selection, or null if none matched during this
            // visit.
            _viewAllComboProductsInteractor.Back(SelectedItemResult);
        }

        private void SelectComboProductItem(ComboProductItemViewModel item)
        {
            _viewAllComboProductsInteractor.SelectComboBundleItem(item);
        }

        public void SetResult(ResultCode resultCode, ViewAllComboProductsResult result)
        {
            _viewAllComboProductsInteractor.SetResult(resultCode, result);
        }

        private void BuildSelectItemResult(ComboProductItemViewModel itemViewModel, UpdateSelectedItemRequest updateSelectedItemRequest)
        {
            // Case order matters. SizesAndModifiers takes the size branch only when no modifier is
            // selected; otherwise it falls to the modifier branch. For example, SizesAndModifiers
            // with no modifiers yields a Size result carrying SelectedSizeId, and with one
            // modifier yields a Modifier result carrying that modifier's Id.
            switch (itemViewModel.Mode)
            {
                case ComboBundleMenuItemDisplayMode.Sizes:
                case ComboBundleMenuItemDisplayMode.SizesAndModifiers when !updateSelectedItemRequest.SelectedItem.SelectedModifiers.Any():
                    SelectedItemResult = new ViewAllComboProductsResult(itemViewModel.Id,
                        updateSelectedItemRequest.SelectedItem.SelectedSizeId,
                        ModifierType.Modifier,
                        ViewAllComboProductsResultType.Size);
                    break;

                case ComboBundleMenuItemDisplayMode.Modifiers:
                case ComboBundleMenuItemDisplayMode.SizesAndModifiers:
                    // Single() requires exactly one selected modifier and throws if there are none
                    // or several.
                    SelectedItemResult = new ViewAllComboProductsResult(itemViewModel.Id,
                        updateSelectedItemRequest.SelectedItem.SelectedModifiers.Single().Id,
                        ModifierType.Modifier,
                        ViewAllComboProductsResultType.Modifier);
                    break;

                case ComboBundleMenuItemDisplayMode.Products:
                    // Products mode reports the chosen item's own Id with ModifierType.Product,
                    // under result type Modifier.
                    SelectedItemResult = new ViewAllComboProductsResult(itemViewModel.Id,
                        updateSelectedItemRequest.SelectedItem.Id,
                        ModifierType.Product,
                        ViewAllComboProductsResultType.Modifier);
                    break;

                default:
                    // Every other mode reports the chosen item's Id as a Single result.
                    SelectedItemResult = new ViewAllComboProductsResult(itemViewModel.Id,
                        updateSelectedItemRequest.SelectedItem.Id,
                        ModifierType.Product,
                        ViewAllComboProductsResultType.Single);
                    break;
            }
        }
    }
}
