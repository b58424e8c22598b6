/*
 * Connects the product customization screen with its ingredient substitution and replacement
 * screens without their holding references to one another. Each view model registers itself
 * through a Set method that keeps only a weak reference. Registration therefore does not keep a
 * view model alive, and a later registration of the same kind replaces the earlier one. Every
 * other method forwards to a registered target through null-conditional calls. If nothing is
 * registered or the target has been collected, actions do nothing and getters return null.
 */
using System;
using System.Collections.Generic;
using FlexiMvvm;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization.IngredientReplacement;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization.IngredientSubstitution;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization
{
    public class ProductCustomizationMediator : IProductCustomizationMediator
    {
        private WeakReference<ProductCustomizationViewModel> _productCustomizationViewModelWeakReference;
        private WeakReference<IngredientSubstitutionViewModel> _ingredientSubstitutionViewModelWeakReference;
        private WeakReference<IngredientReplacementViewModel> _ingredientReplacementViewModelWeakReference;

        public void SetProductCustomizationViewModel(ProductCustomizationViewModel viewModel)
        {
            _productCustomizationViewModelWeakReference = new WeakReference<ProductCustomizationViewModel>(viewModel);
        }

        public void SetIngredientSubstitutionViewModel(IngredientSubstitutionViewModel viewModel)
        {
            _ingredientSubstitutionViewModelWeakReference =
                new WeakReference<IngredientSubstitutionViewModel>(viewModel);
        }

        public void SetIngredientReplacementViewModel(IngredientReplacementViewModel viewModel)
        {
            _ingredientReplacementViewModelWeakReference = new WeakReference<IngredientReplacementViewModel>(viewModel);
        }

        /// <summary>
        /// Returns the item chosen in the substitution list, which stays null until a replaceable
        /// item has been selected.
        /// </summary>
        public IngredientSubstitutionItemViewModel GetIngredientItemForReplacement()
        {
            return _ingredientSubstitutionViewModelWeakReference?.GetTarget()?.SelectedIngredientItem;
        }

        public Product GetCustomizedProduct()
        {
            return _productCustomizationViewModelWeakReference?.GetTarget()?.Product;
        }

        public IList<string> GetUserDietaryRestrictions()
        {
            return _productCustomizationViewModelWeakReference?.GetTarget()?.UserDietaryRestrictions;
        }

        public void ShowIngredientReplacements()
        {
            _productCustomizationViewModelWeakReference?.GetTarget()?.ShowReplacementsInteraction.RaiseRequested();
        }

        /// <summary>
        /// The substitution list is updated before the replacement screen is asked to close, so the
        /// new choice and recomputed calories are in place when it closes.
        /// </summary>
        public void ReplaceIngredient(Ingredient ingredient)
        {
            _ingredientSubstitutionViewModelWeakReference?.GetTarget()?.ReplaceIngredient(ingredient);

            _productCustomizationViewModelWeakReference?.GetTarget()?.CloseReplacements();
        }

        /// <summary>
        /// Leads the parent to pull GetNewReplacements back through this mediator and navigate back
        /// with them.
        /// </summary>
        public void FinishProductCustomization()
        {
            _productCustomizationViewModelWeakReference?.GetTarget()?.ApplyReplacements();
        }

        /// <summary>
        /// Keys are original ingredient ids and values are their replacement ids, as built by the
        /// substitution list.
        /// </summary>
        public Dictionary<string, string> GetNewReplacements()
        {
            return _ingredientSubstitutionViewModelWeakReference?.GetTarget()?.GetReplacedIngredients();
        }

        /// <summary>
        /// Returns the replacements the customization screen received as parameters; the
        /// substitution list applies them on initialize.
        /// </summary>
        public Dictionary<string, string> GetInitialReplacements()
        {
            return _productCustomizationViewModelWeakReference?.GetTarget()?.Replacements;
        }

        /// <summary>
        /// Closes the replacement screen without changing the selected item's ingredient.
        /// </summary>
        public void CancelIngredientReplacement()
        {
            _productCustomizationViewModelWeakReference?.GetTarget()?.CloseReplacements();
        }

        public void ResetReplacements()
        {
            _productCustomizationViewModelWeakReference?.GetTarget()?.ResetReplacements();
        }

        /// <summary>
        /// Called with the summed ingredient calories each time the substitution list's replacement
        /// state changes.
        /// </summary>
        public void UpdateProductCalories(double calories)
        {
            _productCustomizationViewModelWeakReference?.GetTarget()?.UpdateProductCalories(calories);
        }
    }
}
