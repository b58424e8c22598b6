/*
 * Applies a product choice to the combo bundle item being edited and publishes the result. It
 * reads the stored state and the current item from the container, then searches that item's
 * available products, including nested ones, for the requested id. It overwrites the product's
 * size, cost, calories and modifiers from the request and marks it as the item's selection.
 * Finally it stores a new ComboBundleState built from the same bundle. A missing state, current
 * item or product raises an exception before any product is changed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderModification;

namespace WelneRo.Framework.Core.Services.ComboBundle.Commands
{
    /// <summary>
    /// Add product to combo bundle container command.
    /// </summary>
    public class AddProductToComboBundleCommand : IAddProductToComboBundleCommand
    {
        private readonly IComboBundleContainer _comboProductContainer;

        public AddProductToComboBundleCommand(IComboBundleContainer comboProductContainer)
        {
            _comboProductContainer = comboProductContainer.NotNull();
        }

        /// <summary>
        /// Add product to combo bundle container.
        /// </summary>
        /// <param name="request">Combo bundle item request.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Combo bundle state value.</returns>
        public async Task<ComboBundleState> InvokeAsync(AddProductRequest request, CancellationToken cancellationToken = default)
        {
            // GetCurrentItem only succeeds if UpdateCurrentItem has set a matching id or some item
            // already holds a selection.
            var comboBundleState = await _comboProductContainer.GetComboBundleStateAsync().ConfigureAwait(false);

            if (comboBundleState == null)
            {
                throw new ComboBundleException(Core.Resources.Strings.Exception_ComboBundle_Empty);
            }

            cancellationToken.ThrowIfCancellationRequested();

            // The new state wraps the bundle object read above. The edits below go to the item
            // returned by GetCurrentItem, which comes from the container's stored bundle.
            var comboBundleStateCopy = new ComboBundleState(comboBundleState.Bundle);

            cancellationToken.ThrowIfCancellationRequested();

            var currentComboBundleItem = _comboProductContainer.GetCurrentItem();

            if (currentComboBundleItem == null)
            {
                throw new System.InvalidOperationException("Current combo bundle item is null");
            }
            
            var comboProductItem = FindBundleMenuItem(currentComboBundleItem.AvailableItems, request.ProductId);

            if (comboProductItem == null)
            {
                throw new ComboBundleException(Core.Resources.Strings.Exception_ComboBundle_Empty);
            }

            comboProductItem.UpdateSize(request.SizeId);
            comboProductItem.UpdateCost(request.Cost);
            comboProductItem.UpdateCalories(request.Calories);
            // Existing modifiers are cleared so the request's customizations replace the previous
            // choice instead of adding to it. An empty customization list leaves no modifiers.
            comboProductItem.SelectedModifiers.Clear();

            foreach (var customization in request.Customizations)
            {
                var modifier = new Menu.Modifier(customization.ModifierId)
                {
                    Name = customization.Name,
                    Cost = customization.Cost,
                };

                
                comboProductItem.SelectedModifiers.Add(modifier);
            }
            
            currentComboBundleItem.SelectedItem = comboProductItem;

            // Setting the state also publishes it through ComboBundleChanged, so subscribers see
            // the new selection.
            await _comboProductContainer.SetComboBundleStateAsync(comboBundleStateCopy).ConfigureAwait(false);

            return comboBundleStateCopy;
        }

        /// <summary>
        /// Searches level by level: first the given items, then all their children together,
        /// recursing until a match is found or a level has no children. Example: items A (children
        /// A1, A2) and B, searching "A2": no match in [A, B], so [A1, A2] is searched next and A2
        /// matches.
        /// </summary>
        private ComboBundleMenuItem FindBundleMenuItem(IEnumerable<ComboBundleMenuItem> productItems, string productId)
        {
            var comboProductItem = productItems.FirstOrDefault(item => item.Id == productId);

            if (comboProductItem != null)
            {
                return comboProductItem;
            }

            var childItems = productItems
                .Where(item => item.Items != null && item.Items.Any())
                .SelectMany(item => item.Items)
                .ToList();

            // Ends the recursion when a level has no nested items, returning null.
            if (!childItems.Any())
            {
                return null;
            }

            return FindBundleMenuItem(childItems, productId);
        }
    }
}
