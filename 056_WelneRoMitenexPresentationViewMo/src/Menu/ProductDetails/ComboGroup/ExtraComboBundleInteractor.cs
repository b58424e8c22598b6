/*
 * Adds the extra-bundle behaviour to the shared combo bundle interactor: loading bundle state,
 * resetting it, and managing items whose extensions mark them as extra bundles.
 * CreateComboBundleAsync and RetrieveComboBundleAsync run their commands and store the result in
 * ComboBundleState, which every other method here reads. ResetToDefault clears the selection on
 * each extra item, tells HandleSelectedComboBundleMenuItem listeners, reapplies the default
 * modifiers and saves the state, in that order. HandleResult turns results from the view-all
 * screen into size or modifier results for the base class, or selects a single item directly.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Core.Services.ComboBundle.Commands;
using WelneRo.Framework.Core.Services.ComboBundle.CreateComboBundle;
using WelneRo.Framework.Core.Services.ComboBundle.RetrieveComboBundle;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Mitenex.Common.Resources;
using WelneRo.Mitenex.Presentation.Navigation;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup.ViewAllComboProducts;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectModifier;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectSize;
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup
{
    public class ExtraComboBundleInteractor : ComboBundleInteractor, IExtraComboBundleInteractor
    {
        private readonly ICreateComboBundleCommand _createComboBundleCommand;
        private readonly IRetrieveComboBundleCommand _retrieveComboBundleCommand;
        /// <summary>
        /// Same container that goes to the base constructor; it is kept here so
        /// ResetComboBundleAsync can clear the stored state.
        /// </summary>
        private readonly IComboBundleContainer _comboProductContainer;
        private readonly IUserInteractionService _userInteractionService;
        public ExtraComboBundleInteractor(
            ICreateComboBundleCommand createComboBundleCommand,
            IRetrieveComboBundleCommand retrieveComboBundleCommand,
            IComboBundleContainer comboProductContainer,
            INavigationService navigationService,
            IUserInteractionService userInteractionService,
            ISchedulerProvider schedulerProvider) : base(comboProductContainer, navigationService, schedulerProvider)
        {
            _createComboBundleCommand = createComboBundleCommand;
            _retrieveComboBundleCommand = retrieveComboBundleCommand;
            _comboProductContainer = comboProductContainer;
            _userInteractionService = userInteractionService;
        }

        public async Task<ComboBundleState> CreateComboBundleAsync(CreateComboBundleRequest request, CancellationToken cancellationToken = default)
        {
            // Kept at once: the container's push reaches this interactor only once the screen is
            // active, while the caller applies the bundle (and selects through it) on return.
            return ComboBundleState = await _createComboBundleCommand.InvokeAsync(request, cancellationToken).ConfigureAwait(false);
        }

        public async Task<ComboBundleState> RetrieveComboBundleAsync(string bundleTypeId, long cartBundleId, CancellationToken cancellationToken = default)
        {
            // The request pairs the bundle type with the id of the bundle already in the cart, and
            // the loaded state replaces ComboBundleState.
            var request = new RetrieveComboBundleCommandRequest(bundleTypeId, cartBundleId);
            return ComboBundleState = await _retrieveComboBundleCommand.InvokeAsync(request, cancellationToken);
        }

        public async Task<bool> ResetComboBundleAsync()
        {
            // Counts the bundle items that already have a selection, which decides whether the
            // user is asked before the reset.
            var selectedItemsCount = ComboBundleState.Bundle.Items.Count(x => x.SelectedItem != null);

            var confirmationResult = true;
            // Confirmation is asked only when more than one item is selected. With two chosen
            // items the flyout appears, while with zero or one the reset goes ahead without
            // asking.
            if (selectedItemsCount > 1)
            {
                confirmationResult = await _userInteractionService.ShowConfirmationFlyoutAsync(Strings.ProductDetails_ComboGroupResetConfirmation_Title, string.Empty, Strings.ProductDetails_ComboGroupResetConfirmation_Confirm, Strings.ProductDetails_ComboGroupResetConfirmation_Cancel);
            }

            if (confirmationResult)
            {
                // Setting the container state to null discards the whole bundle. The method
                // returns true when the state was cleared and false when the user cancelled.
                await _comboProductContainer.SetComboBundleStateAsync(null);
                return true;
            }

            return false;
        }

        public void SelectDefaultComboBundleItem(string comboProductItemId, ComboBundleMenuItem selectedItem)
        {
            // Finds the menu item by its id and also returns the bundle item that contains it
            // through the out parameter.
            var comboMenuItem = GetBundleMenuItemById(comboProductItemId, out var comboItem);

            // The size is copied only when the given item has one; otherwise the menu item keeps
            // its current size.
            if (selectedItem.SelectedSizeId != null)
            {
                comboMenuItem.UpdateSize(selectedItem.SelectedSizeId);

            }

            // Only the first modifier of the given item is carried over. Existing modifiers are
            // cleared first, so it replaces them rather than adding to them. It is looked up by id
            // across all of the product's modifier groups.
            if (selectedItem.SelectedModifiers.FirstOrDefault() != null)
            {
                comboMenuItem.SelectedModifiers.Clear();
                var modifier = comboMenuItem.Product.ModifierGroups.SelectMany(x => x.Modifiers)
                    .FirstOrDefault(x => x.Id == selectedItem.SelectedModifiers.First().Id);

                comboMenuItem.SelectedModifiers.Add(modifier);
            }

            // The selection is then applied through the base class, like any other item selection.
            SelectComboProductItem(comboItem, comboMenuItem);
        }
        /// <summary>
        /// Gets the only bundle items that are defined as extra bundles
        /// </summary>
        public IReadOnlyCollection<ComboBundleItem> GetExtraComboBundleItems()
        {
            // With no state or no bundle an empty list is returned, so ResetToDefault and
            // ApplyDefaultState do nothing before a bundle has been loaded.
            if (ComboBundleState?.Bundle == null)
            {
                return new List<ComboBundleItem>();
            }

            return FilterExtraComboBundleItems(ComboBundleState.Bundle);
        }

        /// <summary>
        /// filters the extra combo bundle items in the bundle items and returns them as a list
        /// </summary>
        /// <param name="bundle">The bundle containing the items that are to be filtered</param>
        public IReadOnlyCollection<ComboBundleItem> FilterExtraComboBundleItems(ComboBundle bundle)
        {
            if (bundle?.Items == null)
            {
                return new List<ComboBundleItem>();
            }

            // Only items whose extensions mark them as extra bundles are kept. ToList copies the
            // matches into a separate list.
            return bundle.Items.Where(item => item.Extensions.IsExtraComboBundle()).ToList();
        }

        /// <summary>
        /// Clears all extra items in the bundle and resets them to their default state 
        /// </summary>
        public void ResetToDefault()
        {
            foreach (var item in GetExtraComboBundleItems())
            {
                // Clears the selection on each extra item; items that are not extra keep theirs.
                item.SelectedItem = null;

            }

            // A request with a null group and a null item tells listeners that the selection was
            // cleared.
            HandleSelectedComboBundleMenuItem?.Invoke(new UpdateSelectedItemRequest(null, null));
            // Defaults are applied after the clearing so they are not wiped out. The save comes
            // last, so the stored state includes them.
            ApplyDefaultState();
            SaveCurrentComboBundleState();
        }



        public override bool HandleResult(ResultCode resultCode, Result result)
        {
            if (result is ViewAllComboProductsResult viewAllComboProductsResult)
            {
                if (viewAllComboProductsResult.ResultType == ViewAllComboProductsResultType.Size)
                {
                    // A size choice from the view-all screen is repackaged as a SelectSizeResult
                    // so the base class's size handling applies it.
                    var selectSizeResult = new SelectSizeResult(viewAllComboProductsResult.ComboBundleMenuItemId, viewAllComboProductsResult.SelectedItemId, false);
                    return base.HandleResult(resultCode, selectSizeResult);
                }

                if (viewAllComboProductsResult.ResultType == ViewAllComboProductsResultType.Modifier)
                {
                    // A modifier choice is repackaged in the same way as a SelectModifierResult,
                    // keeping its modifier type.
                    var selectModifierResult = new SelectModifierResult(viewAllComboProductsResult.ModifierType, viewAllComboProductsResult.ComboBundleMenuItemId, viewAllComboProductsResult.SelectedItemId);
                    return base.HandleResult(resultCode, selectModifierResult);
                }

                if (viewAllComboProductsResult.ResultType == ViewAllComboProductsResultType.Single)
                {
                    // A single-item choice is selected here directly by its menu item id and is
                    // reported as handled.
                    SelectSingleItem(viewAllComboProductsResult.ComboBundleMenuItemId);
                    return true;
                }
            }

            // Other results, and view-all results of any other type, go to the base class
            // unchanged.
            return base.HandleResult(resultCode, result);
        }

        public void ApplyDefaultState()
        {
            foreach (var item in GetExtraComboBundleItems())
            {
                // Takes the first available item whose product lists preselected modifier ids. The
                // == true check skips items with no product.
                var hasDefaultModifier = item.AvailableItems
                    .FirstOrDefault(x => x.Product?.SelectedModifiersIds.Any() == true);

                if (hasDefaultModifier != null)
                {
                    var defaultModifierIds = hasDefaultModifier.Product.SelectedModifiersIds;

                    // All available modifier groups are searched for the first default modifier.
                    // With none available, defaultModifier stays null and nothing is selected.
                    var defaultModifier = hasDefaultModifier.Product.ModifierGroups?
                        .Where(modifier => modifier.Availability.IsAvailable)
                        .SelectMany(group => group.Modifiers)
                        .FirstOrDefault(x => defaultModifierIds.Contains(x.Id));

                    if (defaultModifier != null)
                    {
                        // The default modifier is added next to any modifiers the item already
                        // has, and only then is the item selected in its bundle.
                        hasDefaultModifier.SelectedModifiers.Add(defaultModifier);
                        SelectComboProductItem(item, hasDefaultModifier);
                    }
                }
            }
        }
    }
}
