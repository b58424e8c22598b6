/*
 * Manages which items are picked inside a combo bundle. It keeps a copy of the latest bundle state
 * pushed by the container. A tapped combo item goes, by its display mode, to a size picker, a
 * modifier picker, a product picker, or an immediate default choice. Picker results are then
 * applied back onto the bundle. Initialize must run before any selection, because navigation uses
 * the stored view model and every completed selection ends by calling the stored callback. Lookups
 * by id read the state received through the subscription made in Activate, so they need at least
 * one state to have arrived.
 */
using System;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Mitenex.Presentation.Navigation;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectModifier;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectSize;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup
{
    public abstract class ComboBundleInteractor : IComboBundleInteractor
    {
        public ComboBundleInteractor(IComboBundleContainer comboProductContainer,
                                     INavigationService navigationService,
                                     ISchedulerProvider schedulerProvider)
        {
            ComboBundleContainer = comboProductContainer;
            NavigationService = navigationService;
            SchedulerProvider = schedulerProvider;
        }

        /// <summary>
        /// Set only by Initialize and passed as the origin of every navigation call made here.
        /// </summary>
        protected ILifecycleViewModelWithResultHandler ViewModel { get; private set; }

        protected IComboBundleContainer ComboBundleContainer { get; private set; }
        protected INavigationService NavigationService { get; private set; }
        protected ISchedulerProvider SchedulerProvider { get; private set; }

        /// <summary>
        /// Replaced on each container push, changed in place by the selection code, and written
        /// back whole by SaveCurrentComboBundleState.
        /// </summary>
        protected ComboBundleState ComboBundleState { get; set; }
        protected Action<UpdateSelectedItemRequest> HandleSelectedComboBundleMenuItem { get; set; }

        public virtual void Initialize(Action<UpdateSelectedItemRequest> handleSelectedComboBundleMenuItem, ILifecycleViewModelWithResultHandler lifecycleViewModel)
        {
            HandleSelectedComboBundleMenuItem = handleSelectedComboBundleMenuItem;
            ViewModel = lifecycleViewModel;
        }

        /// <summary>
        /// Subscription work starts on the task pool but each state is delivered on the dispatcher,
        /// so ComboBundleState is replaced on the dispatcher thread. The subscription is tracked in
        /// lifecycleDisposables, so disposing that collection stops the updates.
        /// </summary>
        public virtual void Activate(System.Collections.Generic.ICollection<IDisposable> lifecycleDisposables)
        {
            ComboBundleContainer.ComboBundleChanged
                                .SubscribeOn(SchedulerProvider.TaskPool)
                                .ObserveOn(SchedulerProvider.Dispatcher)
                                .Subscribe(HandleComboBundleStateChanged)
                                .TrackBy(lifecycleDisposables);
        }

        private void HandleComboBundleStateChanged(ComboBundleState comboBundleState)
        {
            ComboBundleState = comboBundleState;
        }

        /// <summary>
        /// Any mode other than the four listed falls to SelectSingleItem, which picks defaults
        /// without opening a picker.
        /// </summary>
        public virtual void SelectComboBundleItem(ComboProductItemViewModel comboProductItem)
        {
            switch(comboProductItem.Mode)
            {
                case ComboBundleMenuItemDisplayMode.Sizes:
                    SelectSize(comboProductItem);
                    break;
                case ComboBundleMenuItemDisplayMode.Modifiers:
                    SelectModifier(comboProductItem);
                    break;
                case ComboBundleMenuItemDisplayMode.Products:
                    SelectProduct(comboProductItem);
                    break;
                case ComboBundleMenuItemDisplayMode.SizesAndModifiers:
                    SelectSizesAndModifiers(comboProductItem);
                    break;
                default:
                    SelectSingleItem(comboProductItem.Id);
                    break;
            }
        }

        /// <summary>
        /// The currently selected size id, if any, is passed so the picker can start from it. A
        /// null SelectedItem passes null.
        /// </summary>
        protected void SelectSize(ComboProductItemViewModel comboProductItem)
        {
            var selectSizeParameters = new SelectSizeParameters(comboProductItem.Id,
                                                                comboProductItem.Sizes,
                                                                false,
                                                                comboProductItem.SelectedItem?.SelectedSizeId);
            NavigationService.NavigateToSelectSize(ViewModel, selectSizeParameters);
        }

        protected void SelectSizesAndModifiers(ComboProductItemViewModel comboProductItem)
        {
            // Identical to SelectSize except that the third argument is true instead of false.
            var selectSizeParameters = new SelectSizeParameters(comboProductItem.Id,
                                                                comboProductItem.Sizes,
                                                                true,
                                                                comboProductItem.SelectedItem?.SelectedSizeId);
            NavigationService.NavigateToSelectSize(ViewModel, selectSizeParameters);
        }

        protected void SelectModifier(ComboProductItemViewModel comboProductItem)
        {
            var productId = comboProductItem.Id;
            var title = comboProductItem.ModifiersGroup.Name;
            var modifiers = comboProductItem.ModifiersGroup.Modifiers;
            // Only the first of the already selected modifiers is passed on. It is null when no
            // item or no modifier is selected yet.
            var selectedModifierId = comboProductItem.SelectedItem?.SelectedModifiers?.FirstOrDefault()?.Id;
            var parameters = new SelectModifierParameters(ModifierType.Modifier, productId, title, modifiers, selectedModifierId);

            NavigationService.NavigateToSelectModifier(ViewModel, parameters);
        }

        protected void SelectProduct(ComboProductItemViewModel comboProductItem)
        {
            var productId = comboProductItem.Id;
            var title = comboProductItem.Name;
            // The modifier picker is reused to choose among products by converting each nested
            // item's product to a modifier. ModifierType.Product makes HandleResult read the
            // returned id as a product id.
            var modifiers = comboProductItem.Items.Select(x => x.Product.ToModifier());
            var selectedModifierId = comboProductItem.SelectedItem?.Product?.Id;
            var parameters = new SelectModifierParameters(ModifierType.Product, productId, title, modifiers, selectedModifierId);

            NavigationService.NavigateToSelectModifier(ViewModel, parameters);
        }

        /// <summary>
        /// The order is: change the bundle item, start the save, then notify the callback. The save
        /// is not awaited, so the callback may run before it completes.
        /// </summary>
        protected void SelectComboProductItem(ComboBundleItem comboBundleItem, ComboBundleMenuItem selectedMenuItem)
        {
            comboBundleItem.SelectedItem = selectedMenuItem;

            SaveCurrentComboBundleState();

            var request = new UpdateSelectedItemRequest(comboBundleItem.Id, selectedMenuItem);
            HandleSelectedComboBundleMenuItem(request);
        }

        /// <summary>
        /// Searches in two levels. For each bundle item, each available menu item is matched by its
        /// own id, otherwise by one of its nested Items. The first match wins and also yields its
        /// owning bundle item. If nothing matches, both results stay null. Example: an id that
        /// equals a nested item of the second bundle item's first available item returns that
        /// nested item with the second bundle item.
        /// </summary>
        protected ComboBundleMenuItem GetBundleMenuItemById(string bundleMenuItemId, out ComboBundleItem comboBundleItem)
        {
            var comboItems = ComboBundleState.Bundle.Items;
            comboBundleItem = null;
            ComboBundleMenuItem result = null;

            foreach (var comboItem in ComboBundleState.Bundle.Items)
            {
                foreach (var bundleMenuItem in comboItem.AvailableItems)
                {
                    if (bundleMenuItem.Id == bundleMenuItemId)
                    {
                        result = bundleMenuItem;
                        break;
                    }
                    // Items may be null. result is reassigned on every pass, so a miss leaves it
                    // null for the next check.
                    result = bundleMenuItem.Items?.FirstOrDefault(x => x.Id == bundleMenuItemId);
                    if (result != null)
                    {
                        break;
                    }
                }
                if (result != null)
                {
                    comboBundleItem = comboItem;
                    break;
                }
            }

            return result;
        }

        protected void SelectSingleItem(string comboProductItemId)
        {
            var selectedItem = GetBundleMenuItemById(comboProductItemId, out var comboBundleItem);
            // For a product, the first available size is chosen. Then, in the first available
            // modifier group, the first available modifier is chosen. Each choice updates cost and
            // calories, and any earlier modifiers are replaced.
            if (selectedItem?.Type == ComboBundleMenuItemType.Product)
            {
                var product = selectedItem.Product;
                var size = product?.Sizes?.FirstOrDefault(size => size.Availability.IsAvailable);
                if (size != null)
                {
                    selectedItem.UpdateSize(size.Id);
                    selectedItem.UpdateCost(size.Cost);
                    selectedItem.UpdateCalories(size.Calories);
                }

                var modifierGroup = product?.ModifierGroups.FirstOrDefault(modifierGroup => modifierGroup.Availability.IsAvailable);
                if (modifierGroup != null)
                {
                    var modifier = modifierGroup.Modifiers.FirstOrDefault(modifier => modifier.Availability.IsAvailable);
                    if (modifier != null)
                    {
                        selectedItem.SelectedModifiers.Clear();
                        selectedItem.SelectedModifiers.Add(modifier);
                        selectedItem.UpdateCost(modifier.Cost);
                        selectedItem.UpdateCalories(modifier.Calories);
                    }
                }
            }
            else
            {
                // For any other type, the found item is swapped for its first nested item. If the
                // lookup failed, a null item and a null bundle item are passed on unchanged.
                var products = selectedItem?.Items?.FirstOrDefault();
                if (products != null)
                {
                    selectedItem = products;
                    selectedItem.UpdateCost(products.Cost);
                    selectedItem.UpdateCalories(products.Calories);
                }
            }

            SelectComboProductItem(comboBundleItem, selectedItem);
        }

        /// <summary>
        /// Returns true only for size or modifier results. Any other result is left for the caller
        /// to handle.
        /// </summary>
        public virtual bool HandleResult(ResultCode resultCode, Result result)
        {
            var handled = false;
            if(result is SelectSizeResult selectedSizeResult)
            {
                var bundleMenuItem = GetBundleMenuItemById(selectedSizeResult.ComboBundleMenuItemId, out var comboBundleItem);
                // The size is applied to the bundle state before either branch, so it is kept even
                // while the modifier picker is still open.
                bundleMenuItem.UpdateSize(selectedSizeResult.SelectedSizeId);
                if(selectedSizeResult.IsMustSelectModifier)
                {
                    // Chains into the modifier picker for the same menu item, wrapped in a new
                    // view model with an empty second argument. The bundle item is not selected
                    // until that modifier result comes back.
                    SelectModifier(ComboProductItemViewModel.Create(bundleMenuItem, string.Empty));
                    handled = true;
                }
                else
                {
                    SelectComboProductItem(comboBundleItem, bundleMenuItem);
                    handled = true;
                }
            }
            else if(result is SelectModifierResult selectModifierResult)
            {
                var bundleMenuItem = GetBundleMenuItemById(selectModifierResult.ComboBundleMenuItemId, out var comboBundleItem);

                if(selectModifierResult.ModifierType == ModifierType.Modifier)
                {
                    // Replaces any earlier modifier with the one whose id matches across all of
                    // the product's groups. If none matches, null is added.
                    bundleMenuItem.SelectedModifiers.Clear();
                    var modifier = bundleMenuItem.Product.ModifierGroups.SelectMany(x => x.Modifiers)
                                                            .FirstOrDefault(x => x.Id == selectModifierResult.SelectedModifierId);
                    bundleMenuItem.SelectedModifiers.Add(modifier);
                }
                else if(selectModifierResult.ModifierType == ModifierType.Product)
                {
                    // The returned id names a nested item's product, and that nested item becomes
                    // the selection. Its size is the one flagged DefaultProperty, else the first
                    // size. With no match, null is passed on.
                    bundleMenuItem = bundleMenuItem.Items.FirstOrDefault(x => x.Product.Id == selectModifierResult.SelectedModifierId);
                    var sizeId = bundleMenuItem?.Product.Sizes.FirstOrDefault(x => x.DefaultProperty)?.Id ?? bundleMenuItem?.Product.Sizes.FirstOrDefault()?.Id;
                    bundleMenuItem?.UpdateSize(sizeId);
                }

                SelectComboProductItem(comboBundleItem, bundleMenuItem);
                handled = true;
            }
            return handled;
        }

        protected void SaveCurrentComboBundleState()
        {
            // The returned task is not awaited, so its completion or failure is not observed here.
            ComboBundleContainer.SetComboBundleStateAsync(ComboBundleState);
        }
    }
}
