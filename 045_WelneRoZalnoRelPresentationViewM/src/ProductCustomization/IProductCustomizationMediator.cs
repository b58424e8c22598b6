/*
 * Declares a mediator through which the product customization, ingredient substitution and
 * ingredient replacement view-models share state. Each view-model registers through its setter,
 * and the others then read the customized product, dietary restrictions and the initial or new
 * replacement maps. They also drive the replacement steps (show, cancel, apply, reset and finish)
 * and calorie updates.
 */
using System.Collections.Generic;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization.IngredientReplacement;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization.IngredientSubstitution;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization
{
    /// <summary>
    /// Mediators for sharing data between Product Customization related view-models.
    /// </summary>
    public interface IProductCustomizationMediator
    {
        void SetProductCustomizationViewModel(ProductCustomizationViewModel viewModel);

        void SetIngredientSubstitutionViewModel(IngredientSubstitutionViewModel viewModel);

        void SetIngredientReplacementViewModel(IngredientReplacementViewModel viewModel);

        IngredientSubstitutionItemViewModel GetIngredientItemForReplacement();

        Product GetCustomizedProduct();

        IList<string> GetUserDietaryRestrictions();

        /// <summary>
        /// Both replacement getters return string-to-string dictionaries, one for new replacements
        /// and one for initial ones.
        /// </summary>
        Dictionary<string, string> GetNewReplacements();

        Dictionary<string, string> GetInitialReplacements();

        /// <summary>
        /// Takes calories as a double, so fractional values pass through.
        /// </summary>
        void UpdateProductCalories(double calories);

        void ShowIngredientReplacements();

        void CancelIngredientReplacement();

        void ReplaceIngredient(Ingredient ingredient);

        void ResetReplacements();

        void FinishProductCustomization();
    }
}
